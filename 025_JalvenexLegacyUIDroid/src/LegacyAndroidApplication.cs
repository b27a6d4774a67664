/*
 * Boots the Android process. After the base application and the MAUI Essentials platform are
 * initialised, it enables Crashlytics collection, builds the dependency-injection container and
 * configures Firebase. It then attaches the lifecycle-driven ServicesManager, optionally sets up
 * Pendo, records version history, starts connectivity listening and sends a startup analytics
 * event with the network type. The container has to exist before any Dependency.Resolve call, so
 * InitDependencies runs ahead of every step that resolves a service. The notification registration
 * factory reads application state from Realm through GetAppState.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using AndroidX.Lifecycle;
using JalvenexAndroidBinding;
using JalvenexAndroidBinding.Wrappers;
using Jalvenex.Droid.Services;
using Jalvenex.LegacyUI.Droid.Analytics;
using Jalvenex.LegacyUI.Droid.CommentStream;
using Jalvenex.LegacyUI.Droid.Cases;
using Jalvenex.LegacyUI.Droid.Config;
using Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI;
using Jalvenex.LegacyUI.Droid.Firebase;
using Jalvenex.LegacyUI.Droid.Preferences;
using Jalvenex.LegacyUI.Droid.Services;
using Jalvenex.LegacyUI.Droid.Shell;
using Jalvenex.LegacyUI.Droid.Utils;
using Jalvenex.Shared;
using Jalvenex.Shared.Analytics;
using Jalvenex.Shared.Connectivity.Essentials;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.Contracts;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Notifications;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;
using Jalvenex.Shared.Utils;
using Feature.Cases;
using Feature.Cases.Droid.Integration;
using Feature.CommentsStream.Droid.Integration;
using Firebase.Crashlytics;
using Microsoft.Maui.ApplicationModel;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Messaging;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Services;
using PlatformSDK.Droid.ActivityArgs;
using PlatformSDK.Droid.Base;
using PlatformSDK.Droid.Config;
using PlatformSDK.Droid.Services;
using PlatformSDK.Droid.ViewManagers;
using ReactiveUI;
using Realms;
using AppState = Jalvenex.Shared.Models.Shared.AppState;
using Device = Jalvenex.Shared.Models.Common.Device;
using SecureStorage = Jalvenex.Shared.Auth.SecureStorage;
using SurveyManagementAuthProxy = Jalvenex.Shared.Auth.SurveyManagementAuthProxy;

namespace Jalvenex.LegacyUI.Droid;

#pragma warning disable 0618
[Application(Name = "com.syravex.dakshaandroid.LegacyAndroidApplication", LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
public class LegacyAndroidApplication : MainApplication
{
    /// <summary>
    /// Analytics event name, sent once at the end of OnCreate.
    /// </summary>
    public const string AppStartup = "AppStartup";

    public LegacyAndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    public override void OnCreate()
    {
        base.OnCreate();

        // Runs before the container is built and before every later step, so anything created
        // afterwards can use the Essentials APIs.
        Platform.Init(this);

        FirebaseCrashlytics.Instance.SetCrashlyticsCollectionEnabled(true);

        // Must come before RegisterServices, StartListening and the analytics call, because each
        // of them resolves services from the container built here.
        InitDependencies(this);

        // The messaging token push registration sends comes from the configured Firebase app.
        FirebaseManager.ConfigureAsync();

        RegisterServices();

        RegisterPendo();

        AppVersionUtil.SetupVersionHistory();

        // Listening starts before CurrentNetwork is read below for the startup event.
        Dependency.Resolve<ReachabilityListener>().StartListening();

        // The startup event carries a single entry: the current network type as text.
        var networkInfo = new Dictionary<string, string>
        {
            {"networkType", ReachabilityListener.CurrentNetwork.ToString()}
        };
        Dependency.Resolve<PlatformSDK.Core.Analytics.Analytics>().SendEvent(AppStartup, networkInfo);
    }

    private void RegisterPendo()
    {
        // When the key is null or empty, Pendo setup is skipped and startup continues without it.
        var key = PendoKey();
        if (string.IsNullOrEmpty(key))
        {
            return;
        }

        PendoWrapperKt.Setup(this, key);
    }

    private string PendoKey()
    {
        return PendoInfo.Prod_Key;
    }

    private void InitDependencies(Context context)
    {
        // Each Configure call receives the builder returned by the call nested inside it, so
        // Dependency.Configure runs first, followed by the registrations from
        // ShellFragmentDefaultBootstrapper outward to FirebaseStaticConfigurator. The trailing
        // arguments close those calls in the same inside-out order. The first context parameter
        // belongs to FirebaseAnalyticsDroid, AndroidClientHandler is the HttpClientHandler
        // instance, and the three REGISTRATION_KEY arguments key the message handlers that
        // ServicesManager resolves together. The final context-plus-environment pair goes to
        // FirebaseStaticConfigurator. Any new registration's extra arguments must sit at the
        // matching depth.
        Dependency.BuildContainer(
            Dependency.ConfigureType<FirebaseStaticConfigurator, FirebaseConfigurator>(
            Dependency.ConfigureType<SurveyManagementAuthProxyImp, SurveyManagementAuthProxy>(
            Dependency.ConfigureType<SecureStorageProxy, SecureStorage>(
            Dependency.ConfigureType<DroidUIService, PlatformUIService>(
            Dependency.ConfigureType<HideKeyboardService, HideKeyboardService>(
            Dependency.ConfigureType<CrashlyticsServiceImp, CrashlyticsService>(
            Dependency.ConfigureType<AndroidPlatformVersionService, PlatformVersionService>(
            DependencyInjector.ConfigureBackgroundScheduler(
            DependencyInjector.ConfigureMainScheduler(
            Dependency.ConfigureUIManager<AndroidUIManager>(
            Dependency.ConfigureType<NotificationRegistrationServiceFactoryImp, NotificationRegistrationServiceFactory>(
            Dependency.ConfigureType<AndroidAppInstanceService, AppInstanceService>(
            Dependency.ConfigureType<ViewErrorManagerImp, ViewErrorManager>(
            Dependency.ConfigureType<ServicesManager, ILifecycleObserver>(
            Dependency.ConfigureTypeKeyed<UserSessionMessagesHandler, MessageHandler, string>(
            Dependency.ConfigureTypeKeyed<ConnectionStateHandler, MessageHandler, string>(
            Dependency.ConfigureTypeKeyed<FirebaseNotificationsRequestMessageHandler, MessageHandler, string>(
            Dependency.ConfigureType<SettingPreferences, SettingsStore>(
            Dependency.ConfigureType<JalvenexBaseActivityLifecycleHandler, BaseActivity.BaseActivityLifecycleHandler>(
            Dependency.ConfigureInstance<System.Net.Http.HttpClientHandler>(
            Dependency.ConfigureSingleInstance<SharedPreferencesConfigurator, RuntimeConfigurator>(
            Dependency.ConfigureSingleInstance<WeakActivityArgsManager, IActivityArgsManager>(
            Dependency.ConfigureType<DefaultConfigReader, IDefaultConfigReader>(
            Dependency.ConfigureSingleInstance<AnalyticsScreenTrackerImp, AnalyticsScreenTracker>(
            Dependency.ConfigureSingleInstance<FirebaseSetUserPropertyDroid, SetUserProperty>(
            Dependency.ConfigureType<AnalyticsUserInfoDecorator, PlatformSDK.Core.Analytics.Analytics>(
            Dependency.ConfigureType<PendoAnalytics, BaseAnalytics>(
            Dependency.ConfigureType<PendoImp, Pendo>(
            Dependency.ConfigureType<FirebaseAnalyticsDroid, BaseAnalytics>(
            Dependency.ConfigureType<FirebaseEventImp, FirebaseEvent>(
            Dependency.ConfigureType<ShellFragmentDefaultBootstrapper, ShellFragmentBootstrapper>(
                Dependency.Configure(Dependency.Builder))),
                Dependency.Add(Dependency.Parameters, "context", BaseContext))))),
                Dependency.Add(Dependency.Parameters, "context", BaseContext))),
                Dependency.Add(Dependency.Parameters, "context", BaseContext))),
                Dependency.Add(Dependency.Parameters, "context", BaseContext)),
                new Xamarin.Android.Net.AndroidClientHandler())),
                Dependency.Add(Dependency.Parameters, "context", BaseContext)),
                ServicesManager.REGISTRATION_KEY,
                Dependency.Add(Dependency.Parameters, "context", BaseContext)),
                ServicesManager.REGISTRATION_KEY),
                ServicesManager.REGISTRATION_KEY))),
                Dependency.Add(Dependency.Parameters, "context", BaseContext)),
                Dependency.Add(Dependency.Add(Dependency.Parameters, "appStateFunc", new Func<AppState>(GetAppState)), "os", Device.OS.ANDROID))),
                RxApp.MainThreadScheduler),
                RxApp.TaskpoolScheduler),
                Dependency.Add(Dependency.Parameters, "context", BaseContext))))))),
                Dependency.Add(Dependency.Add(Dependency.Parameters, "context", BaseContext), "environment", DebugPresetRemotes.SelectedEnvironment)));

        // Sets the static integrators that the Cases and comment-stream feature modules read
        // through their Instance properties, right after the container is built.
        CasesResourcesIntegrator.Instance = new JalvenexCasesResourcesIntegrator();

        CommentStreamResourceIntegrator.Instance = new JalvenexCommentStreamResourceIntegrator();
    }

    private void RegisterServices()
    {
        // The resolved observer is the ServicesManager registered above. Attaching it to
        // ProcessLifecycleOwner ties its Created, Started and Stopped handlers to the process as a
        // whole rather than to a single activity.
        ProcessLifecycleOwner.Get().Lifecycle.AddObserver(Dependency.Resolve<ILifecycleObserver>());
    }

    /// <summary>
    /// Passed as appStateFunc to the notification registration factory, so each call opens a Realm
    /// instance with the shared configuration and reads the AppState current at that moment.
    /// </summary>
    private AppState GetAppState()
    {
        var realm = Realms.Realm.GetInstance(Jalvenex.Shared.Constants.Realm.Configuration);
        return realm.AppState();
    }
}
