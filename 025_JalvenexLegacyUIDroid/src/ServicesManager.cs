/*
 * Ties app services to the process lifecycle. On create it resolves the notification service,
 * starts runtime configuration and registers every message handler keyed REGISTRATION_KEY with the
 * message hub. It then starts and stops notifications on the lifecycle start and stop events. It
 * reaches the container only through a weakly held lifetime scope.
 */
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.Lifecycle;
using Autofac;
using Jalvenex.LegacyUI.Droid.Preferences;
using Jalvenex.Shared.Contracts;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Extensions;
using Easy.MessageHub;
using Java.Interop;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Messaging;
using PlatformSDK.Core.Notifications;

namespace Jalvenex.LegacyUI.Droid;

public class ServicesManager : Java.Lang.Object, ILifecycleObserver
{
    public const string REGISTRATION_KEY = "REGISTRATION_KEY";
    /// <summary>
    /// A weak reference, so this observer does not keep the container scope alive.
    /// </summary>
    readonly WeakReferenceEx<ILifetimeScope> weakScope;

    public ServicesManager(ILifetimeScope scope)
    {
        this.weakScope = WeakReferenceEx.Create(scope);
    }

    ILifetimeScope Scope => this.weakScope.Value;

    [Export]
    [Lifecycle.Event.OnCreate]
    public void Created()
    {
        InitServices();
        RegisterHandlers();
    }

    /// <summary>
    /// Assigned in Created; Started and Stopped depend on OnCreate having been delivered first.
    /// </summary>
    NotificationService notificationService;

    private void InitServices()
    {
        this.notificationService = Scope.Resolve<NotificationService>();
        Scope.Resolve<RuntimeConfigurator>().SetupAsync();
    }

    private void RegisterHandlers()
    {
        var hub = Scope.Resolve<IMessageHub>();

        var handlers = Scope.ResolveKeyed<IEnumerable<MessageHandler>>(REGISTRATION_KEY);

        foreach (var handler in handlers)
        {
            handler.Register(hub);
        }
    }

    [Export]
    [Lifecycle.Event.OnStart]
    public void Started()
    {
        this.notificationService.Start();
    }

    [Export]
    [Lifecycle.Event.OnStop]
    public void Stopped()
    {
        this.notificationService.Stop();
    }
}
