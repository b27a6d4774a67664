/*
 * One page of case summaries, bound to JSON keys; absent keys leave null, 0 or false.
 */
using Feature.Cases.Forms.Serializable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.Serializable
{
    public class CasesResponse
    {
        [JsonProperty("data")]
        public List<CaseDto> Data;
        [JsonProperty("totalCount")]
        public int TotalCount;
        [JsonProperty("hasNextPage")]
        public bool HasNextPage;
        [JsonProperty("pageIndex")]
        public int PageIndex;
    }
}
