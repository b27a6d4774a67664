/*
 * Holds one page of feedback items together with the paging fields returned with them.
 */
using System.Collections.Generic;

namespace Feature.CommentsStream.List.ViewModels;

public class CustomerFeedbackResponseViewModel
{
    public int NextPageRecordsCount { get; set; }

    public bool HasNext { get; set; }

    public List<CustomerFeedbackViewModel> Feedback { get; set; }
}
