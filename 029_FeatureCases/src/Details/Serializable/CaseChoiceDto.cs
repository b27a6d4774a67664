/*
 * Holds one choice of a case property as exchanged in JSON: its numeric id, its name and an
 * enabled flag.
 */
using Newtonsoft.Json;
using System;

namespace Feature.Cases.Details.Serializable
{
    public class CaseChoiceDto
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("enabled")]
        public bool Enabled { get; set; }
    }
}
