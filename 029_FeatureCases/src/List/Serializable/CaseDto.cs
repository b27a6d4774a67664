/*
 * One case as the server's JSON carries it, each field bound to its camelCase key by
 * Newtonsoft.Json. Status, priority and creation reason arrive as plain integers. A missing or
 * null dueDate leaves DueDate null, while a missing key for any other field leaves its type's
 * default.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.Serializable
{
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
        [JsonProperty("dueDate")]
        public DateTime? DueDate;
        [JsonProperty("isOverdue")]
        public bool IsOverdue;
    }
}
