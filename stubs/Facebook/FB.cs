// Stand-in for the Facebook SDK's app events: LogAppEvent logs each event and keeps it, in order, where a caller
// can read it back. Nothing is sent anywhere.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public static class FB
    {
        public class AppEvent
        {
            public string logEvent;
            public float? valueToSum;
            public Dictionary<string, object> parameters;
        }

        public static readonly List<AppEvent> appEvents = new List<AppEvent>();

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            Debug.Log("Facebook app event: " + logEvent);
            appEvents.Add(new AppEvent { logEvent = logEvent, valueToSum = valueToSum, parameters = parameters });
        }
    }
}
