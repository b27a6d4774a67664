/*
 * Stores whether notifications are enabled as one boolean in the shared user-settings file.
 */
using Android.Content;
using PlatformSDK.Core.Extensions;
using Jalvenex.Shared.Contracts;

namespace Jalvenex.LegacyUI.Droid.Preferences
{
    public class SettingPreferences : BasePreferences, SettingsStore
    {
        const bool DEFAULT_SELECTION_VALUE = true;
        const string NOTIFICATIONS_ENABLED_KEY = "NOTIFICATIONS_ENABLED_KEY";

        public SettingPreferences(Context context) : base(context) { }

        public bool AreNotificationsEnabled()
        {
            // Reads true until a value has been saved.
            return GetBoolean(NOTIFICATIONS_ENABLED_KEY, DEFAULT_SELECTION_VALUE);
        }

        public void SetNotificationsEnabled(bool enabled)
        {
            SaveBoolean(NOTIFICATIONS_ENABLED_KEY, enabled);
        }
    }
}
