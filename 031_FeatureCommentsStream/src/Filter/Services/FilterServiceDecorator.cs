/*
 * Forwards filter-configuration requests to whatever FilterService the generic factory yields.
 */
using System.Threading.Tasks;
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.Filter.Serializable;
using Flurl;
using Flurl.Http;
using Flurl.Http.Content;
using Newtonsoft.Json;

namespace Feature.CommentsStream.Filter.Services
{
	public class FilterServiceDecorator : FilterService
	{
		private readonly GenericFactory<FilterService> genericFactory;

		public FilterServiceDecorator(GenericFactory<FilterService> genericFactory)
		{
			this.genericFactory = genericFactory;
		}

		public Task<FiltersConfiguration> GetFilterConfigurationAsync()
		{
			// The instance is asked for on every call rather than kept, so each request goes to
			// the one the factory gives at that moment.
			return genericFactory.GetInstance().GetFilterConfigurationAsync();
		}
	}
}
