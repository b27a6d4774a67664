/*
 * Plain data types that Newtonsoft.Json fills from the assignee endpoint's JSON, with each
 * property bound to an exact camelCase key by its JsonProperty name. AssigneeDto describes one
 * user, and AssigneePageDto wraps one page of them with the paging counters the server sends.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.Assignees.Serializable
{
    public class AssigneeDto
    {
        [JsonProperty("id")]
        public long Id { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("culture")]
        public string Culture { get; set; }
        [JsonProperty("defaultSurveyCulture")]
        public string DefaultSurveyCulture { get; set; }
        /// <summary>
        /// Kept as a raw number, not an enum, so any status value the server sends is accepted
        /// unchanged.
        /// </summary>
        [JsonProperty("status")]
        public long Status { get; set; }
        [JsonProperty("utcOffset")]
        public long UtcOffset { get; set; }
        [JsonProperty("lastSelection")]
        public long LastSelection { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the offset written in the JSON text instead of turning it into
        /// local time.
        /// </summary>
        [JsonProperty("dateCreated")]
        public DateTimeOffset DateCreated { get; set; }
        [JsonProperty("currentGroupId")]
        public long CurrentGroupId { get; set; }
    }
    /// <summary>
    /// One page of assignees; Data stays null if the "data" key is missing, so callers should check
    /// it before enumerating.
    /// </summary>
    public class AssigneePageDto
    {
        [JsonProperty("data")]
        public List<AssigneeDto> Data { get; set; }
        [JsonProperty("totalCount")]
        public long TotalCount { get; set; }
        [JsonProperty("hasNextPage")]
        public bool HasNextPage { get; set; }
        /// <summary>
        /// A missing key leaves each counter at its default of 0 or false, which is not the same as
        /// the server stating a value.
        /// </summary>
        [JsonProperty("pageIndex")]
        public long PageIndex { get; set; }
        [JsonProperty("isFirstPage")]
        public bool IsFirstPage { get; set; }
        [JsonProperty("isLastPage")]
        public bool IsLastPage { get; set; }
        [JsonProperty("totalPages")]
        public long TotalPages { get; set; }
    }
}
