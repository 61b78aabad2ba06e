namespace CustomAnalytics
{
    /// <summary>
    /// The game's one way into analytics: each event goes to Unity Analytics and to Facebook.
    /// </summary>
    public static class AnalyticsController
    {
        private static AnalyticsListenersCompact analyticsListeners = CreateAnalyticsListeners();

        private static AnalyticsListenersCompact CreateAnalyticsListeners()
        {
            AnalyticsListenersCompact listeners = new AnalyticsListenersCompact();
            listeners.AddListener(new UnityAnalyticsListener());
            listeners.AddListener(new FacebookAnalyticsListener());
            return listeners;
        }

        public static void OnLevelUp(int characterLevel)
        {
            analyticsListeners.OnLevelUp(characterLevel);
        }
    }
}
