/*
 * Holds the value of one custom property on a case as a choice id, a date value or text. Null
 * members are left out of the written JSON.
 */
using Newtonsoft.Json;
using System;

namespace Feature.Cases.Details.Serializable
{
    public class CasePropertyDto
    {
        [JsonProperty("propertyId")]
        public int PropertyId { get; set; }

        [JsonProperty("choiceId", NullValueHandling = NullValueHandling.Ignore)]
        public int? ChoiceId { get; set; }

        [JsonProperty("dateValue", NullValueHandling = NullValueHandling.Ignore)]
        public long? DateValue { get; set; }

        /// <summary>
        /// With no name given, the text goes under the key "TextValue". A null text is omitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string TextValue { get; set; }
    }
}
