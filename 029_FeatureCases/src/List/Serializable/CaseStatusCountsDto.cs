/*
 * Maps the counts response body, whose "count" object holds the per-status totals.
 */
using System;
using System.Collections.Generic;
using PlatformSDK.Core.Serialization;
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class CaseStatusCountsDto
    {
        [JsonProperty("count")]
        public CountDto Count { get; set; }
    }
}
