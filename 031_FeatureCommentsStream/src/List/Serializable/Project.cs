/*
 * JSON model of the project a record belongs to, with name, numeric type and 64-bit identifier.
 */
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public class Project
    {
        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("projectType")]
        public int ProjectType { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }
}
