/*
 * Newtonsoft.Json shape of an event type: a numeric id, which EventViewModel casts to
 * CaseEventType, and its name.
 */
using Newtonsoft.Json;

namespace Feature.Cases.Events.Serializable
{
    public class EventTypeDto
    {
        [JsonProperty("eventTypeId")]
        public long EventTypeId { get; set; }
        [JsonProperty("eventType")]
        public string EventTypeEventType { get; set; }
    }

}
