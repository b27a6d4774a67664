/*
 * Tracks whether the device reaches the Internet over Wi-Fi or cellular, and sends an analytics
 * event when that network type changes. StartListening hooks MAUI's ConnectivityChanged event and
 * runs a check at once; StopListening unhooks it. Each check classifies the connection and stores
 * the result in the static CurrentNetwork. It then compares the result with the last reported type
 * kept in shared preferences. An event fires only for a reachable type that differs from the
 * stored one, so the comparison also holds across app runs.
 */
using System;
using System.Linq;
using Microsoft.Maui.Networking;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Services;

namespace PlatformSDK.Core.Network
{
    public class ReachabilityListener
    {
        private const string ReachabilityStatusKey = "ReachabilityStatus";

        public static NetworkStatus CurrentNetwork { get; private set; }

        private readonly Analytics.Analytics analytics;
        private readonly SharedPreferences sharedPreferences;

        public ReachabilityListener(Analytics.Analytics analytics, SharedPreferences sharedPreferences)
        {
            this.analytics = analytics;
            this.sharedPreferences = sharedPreferences;
        }

        public void StartListening()
        {
            Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;
            SendNetworkTypeEventIfChanged();
        }

        public void StopListening()
        {
            Connectivity.ConnectivityChanged -= Connectivity_ConnectivityChanged;
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            SendNetworkTypeEventIfChanged();
        }

        private NetworkStatus GetNetworkStatus()
        {   
            var networkAccess = Connectivity.NetworkAccess;
            var networkProfiles = Connectivity.ConnectionProfiles;

            if (!networkAccess.HasFlag(NetworkAccess.Internet))
            {
                return NetworkStatus.NotReachable;
            }

            // Wi-Fi wins when both Wi-Fi and cellular profiles are present.
            if (networkProfiles.Contains(ConnectionProfile.WiFi))
            {
                return NetworkStatus.WiFi;
            }

            if (networkProfiles.Contains(ConnectionProfile.Cellular))
            {
                return NetworkStatus.Cellular;
            }

            return NetworkStatus.NotReachable;
        }

        private void SendNetworkTypeEventIfChanged()
        {
            CurrentNetwork = GetNetworkStatus();
            // The -1 default means nothing has been stored yet and differs from every
            // NetworkStatus value, so the first reachable check always reports.
            var savedReachabilityStatusId = sharedPreferences.GetInt(ReachabilityStatusKey, -1);
            // NotReachable is never stored or reported, so going offline and coming back on the
            // same network type sends no event.
            if (CurrentNetwork != NetworkStatus.NotReachable &&
                savedReachabilityStatusId != (int)CurrentNetwork)
            {
                sharedPreferences.SetInt(ReachabilityStatusKey, (int)CurrentNetwork);
                analytics.SendEvent("Status_NetworkType", "networkType", CurrentNetwork.ToString());
            }
        }

        #region Nested Types

        public enum NetworkStatus
        {
            NotReachable = 0,
            WiFi = 1,
            Cellular = 2
        }

        #endregion
    }
}
