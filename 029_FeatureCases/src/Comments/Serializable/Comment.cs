/*
 * Holds one case event, either a comment or an email-sent entry, returned by the events endpoint,
 * with each JSON field name mapped explicitly.
 */
using System;
using Newtonsoft.Json;

namespace Feature.Cases.Comments.Serializable
{
    public class Comment
    {
        [JsonProperty("comment")]
        public string CommentText { get; set; }

        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }

        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }

        /// <summary>
        /// A nested object holding an id and a type string, not an enum.
        /// </summary>
        [JsonProperty("eventType")]
        public EventType EventType { get; set; }

        [JsonProperty("eventText")]
        public string EventText { get; set; }

        [JsonProperty("groupId")]
        public long GroupId { get; set; }

        [JsonProperty("caseId")]
        public long CaseId { get; set; }

        /// <summary>
        /// UserId carries only the id, while User holds the embedded profile object.
        /// </summary>
        [JsonProperty("userId")]
        public long UserId { get; set; }

        [JsonProperty("user")]
        public User User { get; set; }

        /// <summary>
        /// Lists the individual field changes recorded for this event.
        /// </summary>
        [JsonProperty("eventDetails")]
        public EventDetail[] EventDetails { get; set; }
    }
}
