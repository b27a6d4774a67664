/*
 * Fetches one page of comment-stream records from the platform REST API. It builds the endpoint
 * from the configured base URL and the caller's workgroup id, then posts a filter body through the
 * inherited RestApiService. A failure goes to the injected error handler instead of being
 * rethrown, and the method then returns null.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Infrastructure;
using Feature.CommentsStream.List.Serializable;
using Flurl.Http;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Network;

namespace Feature.CommentsStream.List.Services
{
    public class CustomerFeedbackServiceImp : BaseService, CustomerFeedbackService
    {
        /// <summary>
        /// Placeholders are filled in order: {0} is the base URL, {1} the workgroup id from the
        /// delegate passed at construction.
        /// </summary>
        readonly string RequestUrl = "{0}/api/group/{1}/commentStream/filter";

        public CustomerFeedbackServiceImp(
            RuntimeConfigurator runtimeConfigurator,
            RestApiService restApiService,
            Func<long> getUserWorkgroupId,
            Func<IFlurlRequest, Exception, Task> errorHandler)
            : base(runtimeConfigurator, restApiService, getUserWorkgroupId, errorHandler)
        {
        }

        public async Task<CustomerFeedbackResponse> GetCustomerFeedbackAsync(
            SentimentTab sentiment,
            FiltersConfiguration configuration,
            int pageSize,
            long? lastRecordId = null)
        {
            var baseUrl = runtimeConfigurator.GetSetting(ConfigKeys.BaseUrlKey);
            var url = string.Format(RequestUrl, baseUrl, getUserWorkgroupId());
            var request = CreateRequest(url);

            // The JSON body upper-cases the sentiment (Negative becomes "NEGATIVE"), keeps only
            // selected projects and their selected measures, and sends measure id 12 as "Q12"; a
            // null configuration sends projects as null.
            var arguments = new
            {
                pageSize = pageSize,
                lastRecordId = lastRecordId,
                sentiment = sentiment.ToString().ToUpperInvariant(),
                projects = configuration?.Projects.Where(p => p.Selected).Select(p =>
                    new
                    {
                        id = p.Id,
                        KPIs = p.Measures.Where(m => m.Selected).Select(m => $"Q{m.Id}").ToArray()
                    }).ToArray()
            };

            CustomerFeedbackResponse response = null;
            try
            {
                response = await restApiService
                    .ExecuteAsync<CustomerFeedbackResponse>(request, arguments, HttpMethod.Post, true)
                    .ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                await errorHandler(request, exception);
            }
            return response;
        }
    }
}
