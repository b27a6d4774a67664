/*
 * Stores integer settings through MAUI Preferences; GetInt returns defaultValue when the key is
 * absent.
 */
using Microsoft.Maui.Storage;

namespace PlatformSDK.Core.Services
{
    public class SharedPreferencesImp : SharedPreferences
    {
        public int GetInt(string key, int defaultValue) =>
            Preferences.Get(key, defaultValue);

        public void SetInt(string key, int newValue) =>
            Preferences.Set(key, newValue);
    }
}
