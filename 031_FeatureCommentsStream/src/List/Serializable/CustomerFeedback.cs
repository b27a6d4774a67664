/*
 * JSON model of one comment-stream record, with camelCase keys mapped by Newtonsoft attributes;
 * project, measure and essay stay null when absent.
 */
using System;
using Newtonsoft.Json;

namespace Feature.CommentsStream.List.Serializable
{
    public class CustomerFeedback
    {
        [JsonProperty("recordId")]
        public long RecordId { get; set; }

        [JsonProperty("modifiedDate")]
        public DateTimeOffset ModifiedDate { get; set; }

        [JsonProperty("project")]
        public Project? Project { get; set; }

        [JsonProperty("measure")]
        public Measure? Measure { get; set; }

        [JsonProperty("essay")]
        public Essay? Essay { get; set; }
    }
}
