/*
 * Holds a single field change within a case event.
 */
using Newtonsoft.Json;

namespace Feature.Cases.Comments.Serializable
{
    public class EventDetail
    {
        [JsonProperty("fieldName")]
        public string FieldName { get; set; }

        /// <summary>
        /// Typed as object, so any JSON shape is accepted for the old value.
        /// </summary>
        [JsonProperty("oldValue")]
        public object OldValue { get; set; }

        [JsonProperty("newValue")]
        public string NewValue { get; set; }
    }
}
