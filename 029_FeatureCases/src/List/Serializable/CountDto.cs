/*
 * Maps "current_status" to a dictionary from status value, as a string key, to case count.
 */
using System;
using System.Collections.Generic;
using PlatformSDK.Core.Serialization;
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public class CountDto
    {
        [JsonProperty("current_status")]
        public Dictionary<string, int> CurrentStatus { get; set; }
    }
}
