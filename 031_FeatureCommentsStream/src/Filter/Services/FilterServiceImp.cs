/*
 * Fetches the filter options for the user's workgroup from the REST API, building the URL from the
 * base-URL setting and the workgroup id.
 */
using System;
using Feature.CommentsStream.Infrastructure;
using System.Threading.Tasks;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core;
using PlatformSDK.Core.Network;
using Feature.CommentsStream.Filter.Serializable;

namespace Feature.CommentsStream.Filter.Services
{
	public class FilterServiceImp : BaseService, FilterService
	{
		readonly string RequestUrl = "{0}/api/group/{1}/commentStream/filterOptions";

		public FilterServiceImp(RuntimeConfigurator runtimeConfigurator,
								RestApiService restApiService,
								Func<long> getUserWorkgroupId,
								Func<IFlurlRequest, Exception, Task> errorHandler) : base(runtimeConfigurator, restApiService, getUserWorkgroupId, errorHandler) { }

		public async Task<FiltersConfiguration> GetFilterConfigurationAsync()
		{
			var baseUrl = runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);
			// With base URL B and workgroup id 42 the request goes to
			// B/api/group/42/commentStream/filterOptions.
			var requestUrl = string.Format(RequestUrl, baseUrl, getUserWorkgroupId());

			var request = CreateRequest(requestUrl);

            FiltersConfiguration response = null;

			try
			{
                response = await restApiService.GetAsync<FiltersConfiguration>(request, forceNewDataFromServer: true).ConfigureAwait(false);
			}
			catch (Exception e)
			{
                // A failed request is passed to the injected error handler, and the method then
                // returns null instead of throwing.
                await errorHandler(request, e);
			}

			return response;
		}
	}
}
