/*
 * Shared base for the feature's REST services: it holds the config, REST client, workgroup-id
 * getter and error handler that subclasses use, and builds Flurl requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;

namespace Feature.CommentsStream.Infrastructure
{
	public abstract class BaseService
	{
		protected readonly RestApiService restApiService;
		protected readonly RuntimeConfigurator runtimeConfigurator;
		protected readonly Func<IFlurlRequest, Exception, Task> errorHandler;
		/// <summary>
		/// Called per request, so the workgroup id is read at request time.
		/// </summary>
		protected readonly Func<long> getUserWorkgroupId;

		protected BaseService(RuntimeConfigurator runtimeConfigurator,
							  RestApiService restApiService,
							  Func<long> getUserWorkgroupId,
							  Func<IFlurlRequest, Exception, Task> errorHandler)
		{
			this.getUserWorkgroupId = getUserWorkgroupId;
			this.errorHandler = errorHandler;
			this.restApiService = restApiService;
			this.runtimeConfigurator = runtimeConfigurator;
		}

		protected IFlurlRequest CreateRequest(string url, Dictionary<string, string> parameters = null)
		{
			IFlurlRequest request = new FlurlRequest(new Url(url));

			// Query parameters are added only for a non-empty dictionary; entries with null values
			// are dropped, so {page: "2", q: null} yields ?page=2.
			if (parameters != null && parameters.Any())
			{
				request = request.SetQueryParams(parameters, NullValueHandling.Remove);
			}

			return request;
		}
	}
}
