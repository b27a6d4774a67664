/*
 * Holds the custom property definitions for a case. Values lists each property, and PropertyTypes
 * is a map whose JSON object keys are read as long.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Details.Serializable
{
    public class CasePropertiesDto
    {
        [JsonProperty("values")]
        public List<CasePropertyConfiguration> Values { get; set; }

        [JsonProperty("propertyTypes")]
        public Dictionary<long, CasePropertyType> PropertyTypes { get; set; }
    }
}
