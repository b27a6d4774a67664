/*
 * JSON model of one page of comment-stream results: the records plus paging fields telling the
 * caller whether, and how many, more follow.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public class CustomerFeedbackResponse
    {
        [JsonProperty("hasNext")]
        public bool HasNext { get; set; }

        [JsonProperty("lastRecord")]
        public double LastRecord { get; set; }

        [JsonProperty("recordsNextPage")]
        public int NextPageRecordsCount { get; set; }

        [JsonProperty("records")]
        public List<CustomerFeedback>? Records { get; set; }
    }
}
