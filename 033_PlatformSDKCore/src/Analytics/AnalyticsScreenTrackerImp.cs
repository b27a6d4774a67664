/*
 * Reports a screen_view analytics event for each tracked screen and keeps a stack of recent
 * screens, so closing one re-reports the screen beneath it. Each event carries the screen type's
 * short name, the given name and the dark mode flag as read when the event is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlatformSDK.Core.Services;

namespace PlatformSDK.Core.Analytics
{
    public class AnalyticsScreenTrackerImp : AnalyticsScreenTracker
    {
        private const int HistoryLimit = 10;
        private readonly Analytics analytics;
        private PlatformUIService _platformUIService;
        
        private readonly List<(Type, string)> screensHistory = new List<(Type, string)>();
        
        public AnalyticsScreenTrackerImp(Analytics analytics, PlatformUIService platformUIService)
        {
            this.analytics = analytics;
            _platformUIService = platformUIService;
        }

        public void TrackScreen(Type screenClass, string screenName)
        {
            AddToHistory(screenClass, screenName);
            TrackScreenInAnalytics(screenClass, screenName);
        }

        public void TrackRecentScreenClosed()
        {
            // With one entry or none, nothing is popped or sent, so the first screen stays as the
            // one to return to.
            if (screensHistory.Count > 1)
            {
                // Removes the last entry by index, so earlier duplicates of it are kept.
                screensHistory.RemoveAt(screensHistory.Count - 1);
                var (screenClass, screenName) = screensHistory.Last();
                TrackScreenInAnalytics(screenClass, screenName);
            }
        }

        private void TrackScreenInAnalytics(Type screenClass, string screenName)
        {
            // bool.ToString makes the dark mode flag "True" or "False".
            var parameters = new Dictionary<string, string>
            {
                ["screen_class"] = screenClass.Name
                , ["screen_name"] = screenName
                , ["dark_mode"] = _platformUIService.IsDarkModeEnabled().ToString()
            };
            analytics.SendEvent("screen_view", parameters);
        }

        private void AddToHistory(Type screenClass, string screenName)
        {
            screensHistory.Add((screenClass, screenName));
            
            if (screensHistory.Count > HistoryLimit)
            {
                // Drops the oldest entry: after 11 TrackScreen calls the list holds calls 2 to 11.
                screensHistory.Remove(screensHistory.First());
            }
        }
    }
}
