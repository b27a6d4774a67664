/*
 * Detects dark mode by masking the application configuration's UI mode down to its night bits and
 * comparing them with NightYes.
 */
using PlatformSDK.Core.Services;
using Android.Content.Res;
using Android.App;

namespace PlatformSDK.Droid.Services
{
    public class DroidUIService : PlatformUIService
    {
        public bool IsDarkModeEnabled()
        {
#pragma warning disable GUAD16
            var uiMode = Application.Context.Resources.Configuration.UiMode;
            var nightMode = uiMode & UiMode.NightMask;
            return nightMode == UiMode.NightYes;
#pragma warning restore GUAD16
        }
    }
}
