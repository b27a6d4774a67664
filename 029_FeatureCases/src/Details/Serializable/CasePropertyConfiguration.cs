/*
 * Defines one custom case property: its id, name, enabled and required flags, a numeric type and,
 * when present, its list of choices.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Details.Serializable
{
    public class CasePropertyConfiguration
    {
        /// <summary>
        /// A null Choices is left out when written, and a null in the JSON leaves the list unset.
        /// </summary>
        [JsonProperty("choices", NullValueHandling = NullValueHandling.Ignore)]
        public List<CaseChoiceDto> Choices { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }

        /// <summary>
        /// The JSON key "required" maps to ValueRequired.
        /// </summary>
        [JsonProperty("required")]
        public bool ValueRequired { get; set; }

        [JsonProperty("type")]
        public long Type { get; set; }

        [JsonProperty("statusForRequired")]
        public long StatusForRequired { get; set; }
    }
}
