/*
 * Forwards each feedback page request to whichever CustomerFeedbackService instance the generic
 * factory returns, so the concrete service is resolved on every call rather than fixed at
 * construction.
 */
using System.Threading.Tasks;

using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.List.Serializable;

using PlatformSDK.Core;

namespace Feature.CommentsStream.List.Services;

public class CustomerFeedbackServiceDecorator : CustomerFeedbackService
{
    private readonly GenericFactory<CustomerFeedbackService> genericFactory;

    public CustomerFeedbackServiceDecorator(GenericFactory<CustomerFeedbackService> genericFactory)
    {
        this.genericFactory = genericFactory;
    }

    public Task<CustomerFeedbackResponse> GetCustomerFeedbackAsync(
        SentimentTab sentiment,
        FiltersConfiguration configuration,
        int pageSize,
        long? lastRecordId = null
    )
    {
        // GetInstance is called again on each request, and all four arguments are passed through
        // unchanged; the decorator keeps no state of its own.
        return genericFactory.GetInstance().GetCustomerFeedbackAsync(sentiment, configuration, pageSize, lastRecordId);
    }
}
