using System;
using System.Threading.Tasks;
using Flurl.Http;
using Jalvenex.Shared.User.Session;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Persistence;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// Serves the current user and the workgroup app config from storage (Realm), loading each
    /// from the server the first time and whenever reload is asked for. The stored user counts
    /// only for the user the session holds, so a reset session loads the user again.
    /// </summary>
    public class UserServiceFromStorageImp : UserServiceJalvenex
    {
        private const string CurrentUserUrl = "{0}/api/users/current";
        private const string AppConfigUrl = "{0}/api/group/{1}/app/config";

        private readonly RuntimeConfigurator runtimeConfigurator;
        private readonly RestApiService restApiService;
        private readonly RealmWrapper realmWrapper;
        private readonly UserSession userSession;
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;

        public UserServiceFromStorageImp(RuntimeConfigurator runtimeConfigurator, RestApiService restApiService, RealmWrapper realmWrapper, UserSession userSession, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.runtimeConfigurator = runtimeConfigurator;
            this.restApiService = restApiService;
            this.realmWrapper = realmWrapper;
            this.userSession = userSession;
            this.errorHandler = errorHandler;
        }

        public async Task<User> CurrentUserAsync(bool reload = false)
        {
            var realm = realmWrapper.GetRealm();
            if (!reload && userSession.UserId != UserSessionImp.UnconfiguredLong)
            {
                var stored = realm.Find<User>(userSession.UserId);
                if (stored != null)
                {
                    return stored;
                }
            }

            var user = await GetAsync<User>(string.Format(CurrentUserUrl, BaseUrl));
            if (user == null)
            {
                return null;
            }

            realm.Write(() => realm.Add(user, update: true));
            userSession.SetUser(user.Id, user.DisplayName, user.Email);
            return user;
        }

        public async Task<AppConfig> AppConfigAsync(long workgroupId)
        {
            var realm = realmWrapper.GetRealm();
            var stored = realm.Find<AppConfig>(workgroupId);
            if (stored != null)
            {
                return stored;
            }

            var appConfig = await GetAsync<AppConfig>(string.Format(AppConfigUrl, BaseUrl, workgroupId));
            if (appConfig == null)
            {
                return null;
            }

            appConfig.WorkgroupId = workgroupId;
            realm.Write(() => realm.Add(appConfig, update: true));
            return appConfig;
        }

        private string BaseUrl => runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);

        /// <summary>
        /// The error handler maps the failure to the app's exceptions (it throws); should it return,
        /// the result is null.
        /// </summary>
        private async Task<T> GetAsync<T>(string url)
        {
            var request = new FlurlRequest(url);
            try
            {
                return await restApiService.GetAsync<T>(request, true).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await errorHandler(request, e);
                return default;
            }
        }
    }
}
