/*
 * Maps one comment entry to JSON with Newtonsoft.Json, binding each public field to the key named
 * in its JsonProperty attribute.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.Comments.Serializable
{
    public class CommentDto
    {
        [JsonProperty("eventData")]
        public string EventData;
        [JsonProperty("messageText")]
        public string MessageText;
        /// <summary>
        /// This is a non-nullable DateTime, so when the key is absent it keeps its default value.
        /// </summary>
        [JsonProperty("enteredDate")]
        public DateTime EnteredDate;
        [JsonProperty("enteredBy")]
        public long EnteredBy;
        [JsonProperty("enteredByDisplayName")]
        public string EnteredByDisplayName;
        [JsonProperty("eventType")]
        public int EventType;
        [JsonProperty("id")]
        public long Id;
    }
}
