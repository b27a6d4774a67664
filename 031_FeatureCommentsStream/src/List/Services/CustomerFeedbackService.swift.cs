/*
 * Declares the service contract that fetches one page of customer feedback for a sentiment tab and
 * filter configuration.
 */
using System.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Filter.Serializable;
using Flurl;
using Flurl.Http;

namespace Feature.CommentsStream.List.Services
{
    /// <summary>
    /// Service protocol used for fetching customer feedback
    /// </summary>
    public interface CustomerFeedbackService
    {
        /// <summary>
        /// The data source passes FeedbackPageSize, 20, and treats a null result as an empty page.
        /// </summary>
        Task<CustomerFeedbackResponse> GetCustomerFeedbackAsync(SentimentTab sentiment, FiltersConfiguration configuration, int pageSize, long? lastRecordId = null);
    }
}
