/*
 * JSON model of a record's score; Range holds a sentiment word such as "negative" that the mock
 * services generate and filter on.
 */
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public class Measure
    {
        [JsonProperty("id")]
        public string? Id { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("abbreviation")]
        public string? Abbreviation { get; set; }

        [JsonProperty("score")]
        public int Score { get; set; }

        [JsonProperty("range")]
        public string? Range { get; set; }
    }
}
