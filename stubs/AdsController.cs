// Stand-in for the ad service's controller: it shows no ads. It logs and keeps what the game told it, so a caller
// can read back whether ads were started and how they were reconfigured.
using System.Collections.Generic;
using UnityEngine;

public class AdsController : MonoBehaviour
{
    public bool adsInitialized;
    /// <summary>The eraseConsent of each Reconfigure call, in order.</summary>
    public readonly List<bool> reconfigured = new List<bool>();

    public void InitializeAds()
    {
        Debug.Log("Ads initialized");
        adsInitialized = true;
    }

    public void Reconfigure(bool eraseConsent)
    {
        Debug.Log("Ads reconfigured, eraseConsent: " + eraseConsent);
        reconfigured.Add(eraseConsent);
    }
}
