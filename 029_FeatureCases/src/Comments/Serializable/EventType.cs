/*
 * Holds the id and type name of a case event.
 */
using Newtonsoft.Json;

namespace Feature.Cases.Comments.Serializable
{
    public class EventType
    {
        [JsonProperty("eventTypeId")]
        public long EventTypeId { get; set; }

        [JsonProperty("eventType")]
        public string Type { get; set; }
    }
}
