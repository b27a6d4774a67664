/*
 * One page of cases from the filter request in CaseListServiceImp, with the cases under "data" and
 * the paging details beside them.
 */
using System;
using System.Collections.Generic;
using PlatformSDK.Core.Serialization;
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class CasesResponse
    {
        [JsonProperty("data")]
        public List<Case> Cases { get; set; }

        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }

        [JsonProperty("totalPages")]
        public int TotalPages { get; set; }

        [JsonProperty("pageIndex")]
        public int PageIndex { get; set; }

        /// <summary>
        /// The paging flags come from the server as given; nothing here derives them from PageIndex
        /// or TotalPages.
        /// </summary>
        [JsonProperty("hasNextPage")]
        public bool HasNextPage { get; set; }

        [JsonProperty("isFirstPage")]
        public bool IsFirstPage { get; set; }

        [JsonProperty("isLastPage")]
        public bool IsLastPage { get; set; }
     }
}
