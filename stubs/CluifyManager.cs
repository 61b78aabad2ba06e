// Stand-in for the location-data service's manager: it collects nothing. It logs and keeps that it was started.
using UnityEngine;

public static class CluifyManager
{
    public static bool initialized;

    public static void InitializeCluify()
    {
        Debug.Log("Location-data service initialized");
        initialized = true;
    }
}
