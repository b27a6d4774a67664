/*
 * Calls the token endpoint over HTTP. Login posts a password grant and refresh posts a
 * refresh_token grant, both as an AuthModel sent to the same URL. Any exception from the request
 * is handed, together with the request, to the injected error handler. The reply DTO is then
 * converted to an AuthResponse using the injected clock.
 */
using Flurl.Http;
using NodaTime;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Network;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public class LoginServiceImp : LoginService
    {
        private readonly RuntimeConfigurator configurator;
        private readonly RestApiService restApiService;
        private readonly Func<IFlurlRequest, Exception, Task> errorHandler;
        private readonly IClock clock;
        /// <summary>
        /// Path appended to the configured base URL; the two grant-type strings go into
        /// AuthModel.GrantType.
        /// </summary>
        private string getTokenUrl = "/api/access/token";
        private string refreshTokenGrantType = "refresh_token";
        private string passwordGrantType = "password";

        public LoginServiceImp(RestApiService restApiService, IClock clock, RuntimeConfigurator configurator, Func<IFlurlRequest, Exception, Task> errorHandler)
        {
            this.configurator = configurator;
            this.errorHandler = errorHandler;
            this.restApiService = restApiService;
            this.clock = clock;
        }

        public async Task<AuthResponse> LoginAsync(string userName, string password)
        {
            var model = new AuthModel { GrantType = this.passwordGrantType, Username = userName, Password = password };
            AuthResponseDTO response = null;
            IFlurlRequest request = CreateRequest();
            try
            {
                response = await restApiService.ExecuteAsync<AuthResponseDTO>(request, model, HttpMethod.Post, false).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // The handler receives the same request object that was sent, along with the
                // caught exception of any type.
                await errorHandler.Invoke(request, e);
            }
            return response.ToAuthResponse(clock);
        }

        public async Task<AuthResponse> GetAccessTokenAsync(string refreshToken)
        {
            var model = new AuthModel { GrantType = this.refreshTokenGrantType, RefreshToken = refreshToken };

            AuthResponseDTO response = null;
            IFlurlRequest request = CreateRequest();
            try
            {
                response = await restApiService.ExecuteAsync<AuthResponseDTO>(request, model, HttpMethod.Post, false).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                await errorHandler.Invoke(request, e);
            }
            return response.ToAuthResponse(clock);
        }

        private IFlurlRequest CreateRequest()
        {
            // Built anew on each call from the current BaseUrlKey setting, so a base URL changed
            // at runtime applies to the next request; a base of X gives X + "/api/access/token".
            return (configurator.GetSetting(ConfigKeys.BaseUrlKey) + getTokenUrl).WithContentJsonHeader();
        }
    }
}
