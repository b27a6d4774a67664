/*
 * Holds one page of case events; the JSON "data" array maps to Comments, alongside the paging
 * counters.
 */
using Newtonsoft.Json;

namespace Feature.Cases.Comments.Serializable
{
    public class CommentsResponse
    {
        [JsonProperty("data")]
        public Comment[] Comments { get; set; }

        [JsonProperty("totalCount")]
        public long TotalCount { get; set; }

        [JsonProperty("hasNextPage")]
        public bool HasNextPage { get; set; }

        /// <summary>
        /// Page index as the server reports it; the request sends its page as "pageNumber".
        /// </summary>
        [JsonProperty("pageIndex")]
        public long PageIndex { get; set; }

        [JsonProperty("isFirstPage")]
        public bool IsFirstPage { get; set; }

        [JsonProperty("isLastPage")]
        public bool IsLastPage { get; set; }

        [JsonProperty("totalPages")]
        public long TotalPages { get; set; }
    }
}
