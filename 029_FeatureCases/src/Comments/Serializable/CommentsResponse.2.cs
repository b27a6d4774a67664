/*
 * One page of case comments as the server returns it, filled by Newtonsoft.Json through the
 * JsonProperty keys; absent keys leave null, 0 or false.
 */
using Feature.Cases.Forms.Serializable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.Comments.Serializable
{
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
}
