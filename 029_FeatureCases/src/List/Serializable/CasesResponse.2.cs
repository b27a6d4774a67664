using Feature.Cases.Forms.Serializable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.Serializable
{
    /// <summary>
    /// One page of cases for a single status.
    /// </summary>
    public class CasesResponse
    {
        [JsonProperty("data")]
        public List<CaseDto> Data;
        [JsonProperty("totalCount")]
        public int TotalCount;
        [JsonProperty("hasNextPage")]
        public bool HasNextPage;
        [JsonProperty("pageIndex")]
        public int PageIndex;
    }
    public class CaseDto
    {
        [JsonProperty("caseId")]
        public long CaseId;
        [JsonProperty("hierarchyId")]
        public long HierarchyId;
        [JsonProperty("title")]
        public string Title;
        [JsonProperty("description")]
        public string Description;
        [JsonProperty("caseNumber")]
        public string CaseNumber;
        [JsonProperty("status")]
        public int Status;
        [JsonProperty("priority")]
        public int Priority;
        [JsonProperty("creationReason")]
        public int CreationReason;
        [JsonProperty("createdDate")]
        public DateTime CreatedDate;
        /// <summary>
        /// Null when a case has no due date.
        /// </summary>
        [JsonProperty("dueDate")]
        public DateTime? DueDate;
        [JsonProperty("isOverdue")]
        public bool IsOverdue;
    }
}
