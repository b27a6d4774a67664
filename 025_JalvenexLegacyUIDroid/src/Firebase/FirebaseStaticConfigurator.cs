/*
 * Sets up the default Firebase app from options built out of a FirebaseConfiguration, and reads
 * the instance token once an app exists. Both methods rely on Initialized, which checks whether
 * any Firebase app is already registered for the context. Repeated ConfigureAsync calls therefore
 * do nothing after the first success.
 */
using Android.Content;
using Firebase;
using Firebase.Iid;
using System;
using System.Threading.Tasks;
using PlatformSDK.Core;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.LegacyUI.Droid.Firebase
{
    /// <summary>
    /// Holds the values that FirebaseStaticConfigurator copies into FirebaseOptions; they can only
    /// be set inside this class.
    /// </summary>
    public class FirebaseConfiguration
    {
        public string Name{ get; private set;}

        public string ApplicationId { get; private set; }

        public string ApiKey { get; private set; }

        public string DatabaseUrl { get; private set; }

        public string ProjectId { get; private set; }

        public FirebaseConfiguration(PlatformSDK.Core.Environment environment)
        {
        }
    }

    public class FirebaseStaticConfigurator : FirebaseConfigurator
    {
        private readonly PlatformSDK.Core.Environment environment;
        private readonly WeakReferenceEx<Context> contextWeak;

        private Context Context => contextWeak.Value;

        private bool Initialized => FirebaseApp.GetApps(Context).Count != 0;

        public FirebaseStaticConfigurator(Context context, PlatformSDK.Core.Environment environment)
        {
            this.contextWeak = WeakReferenceEx.Create(context);
            this.environment = environment;
        }

        /// <summary>
        /// Runs synchronously. Failures are returned as a faulted task instead of thrown, so
        /// callers see them when awaiting or in a continuation.
        /// </summary>
        public Task ConfigureAsync()
        {
            try
            {
                if (!Initialized)
                {
                    var configuration = new FirebaseConfiguration(environment);
                    var options = new FirebaseOptions.Builder()
                        .SetApplicationId(configuration.ApplicationId)
                        .SetApiKey(configuration.ApiKey)
                        .SetDatabaseUrl(configuration.DatabaseUrl)
                        .SetProjectId(configuration.ProjectId)
                        .Build();
                    // "[DEFAULT]" is Firebase's default app name, so FirebaseInstanceId.Instance
                    // in GetInstanceId reads from this app.
                    FirebaseApp.InitializeApp(Context, options, "[DEFAULT]");
                }

                return Task.FromResult(true);
            }
            catch (Exception exception)
            {
                return Task.FromException(exception);
            }
        }

        public string GetInstanceId()
        {
            if (Initialized)
            {
                return FirebaseInstanceId.Instance.Token;
            }
            // Before configuration there is no token to read, so an empty string is returned
            // instead.
            return string.Empty;
        }
    }
}
