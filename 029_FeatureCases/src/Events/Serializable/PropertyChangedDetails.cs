/*
 * Newtonsoft.Json shape of one field change in an event; the values are plain objects, so each one
 * keeps whatever JSON value was deserialized.
 */
using Newtonsoft.Json;

namespace Feature.Cases.Events.Serializable
{
    public class PropertyChangedDetails
    {
        [JsonProperty("fieldName")]
        public string FieldName { get; set; }
        [JsonProperty("oldValue")]
        public object OldValue { get; set; }
        [JsonProperty("newValue")]
        public object NewValue { get; set; }
    }

}
