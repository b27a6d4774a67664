/*
 * Implements the app-instance service on Android. It reads the device's ANDROID_ID, the Firebase
 * instance id and whether notifications are enabled from the platform. It also persists two
 * registration markers in its own preferences file through the BasePreferences helpers. Each
 * context-dependent read checks HasContext first, so a service built without a context returns
 * null or false instead of calling Android APIs.
 */
using System.Reactive.Linq;
using Android.OS;
using Android.Provider;
using AndroidX.Core.App;
using Jalvenex.LegacyUI.Droid.Firebase;
using Jalvenex.LegacyUI.Droid.Preferences;
using Jalvenex.Shared;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Services;

namespace Jalvenex.LegacyUI.Droid;

public class AndroidAppInstanceService : BasePreferences, AppInstanceService
{
    private const string APP_INSTANCE_SETTINGS_FILE = "APP_INSTANCE_SETTINGS_FILE";
    private const string FB_INSTANCE_ID_REGISTERED_KEY = "FB_INSTANCE_ID_REGISTERED_KEY";
    private const string USER_ID_REGISTERED_KEY = "USER_ID_REGISTERED_KEY";

    private bool HasContext => Context != null;

    public AndroidAppInstanceService(Android.Content.Context context) : base(context, APP_INSTANCE_SETTINGS_FILE)
    {
    }

    public string DeviceId
    {
        get
        {
            return !HasContext ? null : Settings.Secure.GetString(Context.ContentResolver, Settings.Secure.AndroidId);
        }
    }

    public string EnableNotificationsHelpString => Strings.UserSettingsNotificationsSubtitleAndroid;

    public string FBInstanceId => FirebaseManager.GetInstanceId();

    /// <summary>
    /// This flag and the user id below are stored in the settings file named in the constructor, so
    /// they outlive the process.
    /// </summary>
    public bool FBInstanceIdRegistered
    {
        get => GetBoolean(FB_INSTANCE_ID_REGISTERED_KEY);
        set => SaveBoolean(FB_INSTANCE_ID_REGISTERED_KEY, value);
    }

    public int UserIdRegistered
    {
        get => GetInt(USER_ID_REGISTERED_KEY);
        set => SaveInt(USER_ID_REGISTERED_KEY, value);
    }

    public IObservable<bool> NotificationsPermissionGranted()
    {
        var areNotificationsEnabled = HasContext &&
                                      NotificationManagerCompat
                                          .From(Context)
                                          .AreNotificationsEnabled();

        // Emits one snapshot of the setting and completes, so later changes are not tracked and
        // callers must subscribe again to re-check.
        return Observable.Return(areNotificationsEnabled);
    }
}
