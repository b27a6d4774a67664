/*
 * JSON model of a record's free-text answer, with identifier, name and text value, all nullable.
 */
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public class Essay
    {
        [JsonProperty("id")]
        public string? Id { get; set; }

        [JsonProperty("name")]
        public string? Name {get; set; }

        [JsonProperty("value")]
        public string? Value { get; set; }
    }
}
