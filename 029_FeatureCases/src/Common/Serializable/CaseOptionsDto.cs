/*
 * JSON shapes for a list of selectable case options and the default choice, mapped from lowercase
 * keys such as "default", "values", "value", "label" and "enabled".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.Cases.Common.Serializable
{
    public class CaseOptionsDto
    {
        /// <summary>
        /// Default holds the value of the option that is chosen first.
        /// </summary>
        [JsonProperty("default")]
        public long Default { get; set; }

        [JsonProperty("values")]
        public List<CaseOptionValueDto> Values { get; set; }
    }

    public class CaseOptionValueDto
    {
        [JsonProperty("value")]
        public long Value { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
    }
}
