/*
 * Newtonsoft.Json shape of one case event from the events endpoint; each property binds to the
 * camel-case key named in its attribute.
 */
using System;
using System.Collections.Generic;
using Feature.Cases.User.Serializable;
using Newtonsoft.Json;

namespace Feature.Cases.Events.Serializable
{
    public class CaseEventDto
    {
        [JsonProperty("comment")]
        public string Comment { get; set; }
        [JsonProperty("modified")]
        public DateTimeOffset Modified { get; set; }
        [JsonProperty("created")]
        public DateTimeOffset Created { get; set; }
        /// <summary>
        /// EventViewModel rejects an event if this is null, its name is empty or its id is below 1.
        /// </summary>
        [JsonProperty("eventType")]
        public EventTypeDto EventType { get; set; }
        [JsonProperty("eventText")]
        public string EventText { get; set; }
        [JsonProperty("groupId")]
        public long GroupId { get; set; }
        [JsonProperty("caseId")]
        public long CaseId { get; set; }
        [JsonProperty("userId")]
        public long UserId { get; set; }
        /// <summary>
        /// EventViewModel requires this to be non-null and takes the row's minor text from
        /// DisplayName.
        /// </summary>
        [JsonProperty("user")]
        public UserDto User { get; set; }
        /// <summary>
        /// One entry per changed field, with its old and new values.
        /// </summary>
        [JsonProperty("eventDetails")]
        public List<PropertyChangedDetails> EventDetails { get; set; }
        [JsonProperty("additionalDescription")]
        public string AdditionalDescription { get; set; }
    }

}
