using Feature.Cases.Forms.Serializable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.Comments.Serializable
{
    /// <summary>
    /// One page of comments; TotalCount covers all pages.
    /// </summary>
    public class CommentsResponse
    {
        [JsonProperty("data")]
        public List<CommentDto> Data;
        [JsonProperty("totalCount")]
        public int TotalCount;
        [JsonProperty("hasNextPage")]
        public bool HasNextPage;
        [JsonProperty("pageIndex")]
        public int PageIndex;
    }
    /// <summary>
    /// A comment or email entry; EventType tells them apart, matching the CommentType values.
    /// </summary>
    public class CommentDto
    {
        [JsonProperty("eventData")]
        public string EventData;
        [JsonProperty("messageText")]
        public string MessageText;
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
