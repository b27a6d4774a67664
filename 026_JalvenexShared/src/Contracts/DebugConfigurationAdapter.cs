/*
 * Serves a debug menu: it turns feature types into menu labels, switches features through a
 * check-then-toggle pattern, stores experimental values and shows the ChaosMonkey error preset as
 * text. Every label and switch depends on IsEnabled, which returns false for every type, so labels
 * come out as the enable or go-offline wording.
 */
using System;
using System.Collections.Generic;
using Jalvenex.Shared.Debug;
using Jalvenex.Shared.Interfaces;

namespace Jalvenex.Shared.Contracts
{
    public class DebugConfigurationAdapter
    {
        /// <summary>
        /// Cases is bit 4, value 16, and All equals Cases, so All covers that one module only.
        /// </summary>
        [Flags] public enum DebugFeatureModule
        {
            None = 0,
            Cases = 1 << 4,
            All = Cases,
        }

        public enum FeatureType
        {
            NoInternet,
            MockDynamic,
            MockStatic,
            MockStress,
            AutomaticReloadWhenSessionIsExpired,
            LocalizationDebug,
            MockDataDebug,
        };

        public enum ExperimentalFeatureType
        {
            AnimationDuration,
        };

        #region Constants

        public static string UIStressTestLongString =
            " bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla bla ";

        #endregion
        #region Debug features

        private static Dictionary<FeatureType, bool> DebugFeatures = new Dictionary<FeatureType, bool>();
        private static Dictionary<ExperimentalFeatureType, object> ExperimentalFeatures = new Dictionary<ExperimentalFeatureType, object>();

        /// <summary>
        /// Enum ToString on a Flags preset gives comma-separated names for combined flags, such as
        /// "NoData, NoInternet".
        /// </summary>
        public string DebugPreset => ChaosMonkey.DebugPreset.ToString();

        public string ErrorType = "NoData";

        /// <summary>
        /// The label is chosen by current state; LocalizationDebug, MockDataDebug and any undefined
        /// value fall to the default branch and throw NotImplementedException.
        /// </summary>
        public static string GetFeatureName(FeatureType type)
        {
            var isEnabled = IsEnabled(type);
            switch (type)
            {
                case FeatureType.MockStress: return isEnabled ? "Disable UI Stress Test Data" : "Enable UI Stress Test Data";
                case FeatureType.MockDynamic: return isEnabled ? "Disable Dynamic Test Data" : "Enable Dynamic Test Data";
                case FeatureType.MockStatic: return isEnabled ? "Disable Static Test Data" : "Enable Static Test Data";
                case FeatureType.NoInternet: return isEnabled ? "Go Online" : "Go Offline";
                case FeatureType.AutomaticReloadWhenSessionIsExpired: return isEnabled ? "Disable Automatic Reload When Session Is Expired" : "Enable Automatic Reload When Session Is Expired";
                default: throw new NotImplementedException($"This {typeof(FeatureType)}={type} is not defined in DebugConfigurationAdapter.GetFeatureName");
            }
        }

        /// <summary>
        /// Toggles only when the feature reads as off; because IsEnabled returns false, this always
        /// calls ToggleDebugFeature and TurnOffDebugFeature never does.
        /// </summary>
        public static void TurnOnDebugFeature(FeatureType type)
        {
            if (!IsEnabled(type)) ToggleDebugFeature(type);
        }

        public static void TurnOffDebugFeature(FeatureType type)
        {
            if (IsEnabled(type)) ToggleDebugFeature(type);
        }

        public static bool IsEnabled(FeatureType type) => false;

        public static void ToggleDebugFeature(FeatureType type)
        {
        }

        #endregion

        #region Experimental Features

        public static void AddValueForExperimentalFeature(ExperimentalFeatureType type, object value)
        {
        }

        /// <summary>
        /// Returns null for every type whatever was passed to AddValueForExperimentalFeature, so
        /// callers must handle null.
        /// </summary>
        public static object GetValueForExperimentalFeature(ExperimentalFeatureType type) => null;

        #endregion
    }
}
