/*
 * Static entry point that lazily resolves the registered FirebaseConfigurator once and forwards
 * configuration and instance-id calls to it. When asked, it chains notification registration after
 * configuration.
 */
using Android.Content;
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Notifications;

namespace Jalvenex.LegacyUI.Droid.Firebase
{
    public static class FirebaseManager
    {
        private static readonly Lazy<FirebaseConfigurator> fBConfiguratorLazy =
            new Lazy<FirebaseConfigurator>(() => Dependency.Resolve<FirebaseConfigurator>());
        /// <summary>
        /// With tryRegister, the returned task is the continuation. ContinueWith runs it whether
        /// configuration succeeded or faulted.
        /// </summary>
        public static Task ConfigureAsync(bool tryRegister = false)
        {
            if(!tryRegister)
                return fBConfiguratorLazy.Value.ConfigureAsync();
            else return fBConfiguratorLazy.Value.ConfigureAsync().ContinueWith(TryRegister);
        }

        private static void TryRegister(Task task)
        {
            // Registration is fire-and-forget: the subscription is started here and its outcome is
            // not observed by the caller. Items are delivered on the thread pool.
            Dependency.Resolve<NotificationFacade>().TryRegister()
                .ObserveOn(Scheduler.Default)
                .SubscribeOn(Scheduler.CurrentThread)
                .Subscribe();
        }

        public static string GetInstanceId()
        {
            return fBConfiguratorLazy.Value.GetInstanceId();
        }
    }
}
