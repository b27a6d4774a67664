/*
 * Newtonsoft.Json shape of one page of case events: the items in Data plus paging metadata such as
 * counts, page index and first/last flags.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.Cases.Events.Serializable
{
    public class CaseEventsPageDto
    {
        /// <summary>
        /// A null or empty list makes CaseEventsDataSourceImp throw the integrator's no-data
        /// exception.
        /// </summary>
        [JsonProperty("data")]
        public List<CaseEventDto> Data { get; set; }
        [JsonProperty("totalCount")]
        public long TotalCount { get; set; }
        [JsonProperty("hasNextPage")]
        public bool HasNextPage { get; set; }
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
