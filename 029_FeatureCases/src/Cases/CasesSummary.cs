/*
 * Defines the JSON models for case summaries and pages of them, plus the query keys, default
 * paging values and default sort clause used when requesting pages. Dates are kept as raw strings
 * for serialization and storage, and computed DateTimeOffset properties convert them through
 * CasesIntegrator. OrderByCreationTime serializes to the JSON sort value that Defaults.OrderBy
 * supplies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Realms;
using Feature.Cases.Integration;

namespace Feature.Cases.Cases
{
    [JsonObject]
    public class CaseNode
    {
        /// <summary>
        /// Maps the snake_case "node_actual_id" field from the payload.
        /// </summary>
        [JsonProperty("node_actual_id")]
        public string ActualNodeId { get; set; }
    }

    [JsonObject]
    public class CaseSummary
    {
        public long Id { get; set; }
        public string CaseNumber { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// The raw string is the form that gets serialized and stored; CreationTime is computed
        /// from it on each read.
        /// </summary>
        [JsonProperty("creationTime")]
        public string CreationTimeString { get; set; }
        
        /// <summary>
        /// JsonIgnore and Realm's Ignored keep this computed view out of both JSON and the
        /// database, so only the string is persisted.
        /// </summary>
        [JsonIgnore]
        [Ignored]
        public DateTimeOffset CreationTime
        {
            // Creation time is converted to a local offset, while DueTime uses the integrator's
            // other conversion, ToDateTimeOffset.
            get => CasesIntegrator.Instance.ToLocalDateTimeOffset(CreationTimeString);
            // Formats with the invariant culture, so the stored text doesn't change with the
            // device's culture.
            set => CreationTimeString = value.ToString(CultureInfo.InvariantCulture);
        }

        [JsonProperty("dueTime")]
        public string DueTimeString { get; set; }
        
        [JsonIgnore]
        [Ignored]
        public DateTimeOffset DueTime
        {
            get => CasesIntegrator.Instance.ToDateTimeOffset(DueTimeString);
            set => DueTimeString = value.ToString(CultureInfo.InvariantCulture);
        }

        public string PartitionId { get; set; }
        public string IssueType { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Priority { get; set; }
        public string CaseType { get; set; }
        public CaseNode AssignmentNode { get; set; }

        [JsonProperty("firstMessage")]
        public string FirstComment { get; set; }

        public TriggerCondition TriggerCondition { get; set; }
    }

    [JsonObject]
    public class CaseSummaryPage
    {
        /// <summary>
        /// Query parameter names for paged case requests.
        /// </summary>
        public static class Keys
        {
            public static string PageNumber
            {
                get => "pageNumber";
            }

            public static string PageSize
            {
                get => "pageSize";
            }

            public static string PaginationType
            {
                get => "paginationType";
            }

            public static string OrderBy
            {
                get => "orderBy";
            }
        }

        /// <summary>
        /// Fallback paging values; CaseAssigneesViewModelImp also uses them for its assignee
        /// requests.
        /// </summary>
        public static class Defaults
        {
            public static int PageNumber
            {
                get => 0;
            }

            public static int PageSize
            {
                get => 10;
            }

            public static string PaginationType
            {
                get => "PAGE";
            }

            public static string OrderBy
            {
                // Builds a new JSON string on each read from a DESC creation-time order, using the
                // integrator's serializer settings.
                get => new OrderByCreationTime().ToJson();
            }
        }

        public IList<CaseSummary> Content { get; set; }
        public bool First { get; set; }
        public bool HasNext { get; set; }
        public bool Last { get; set; }
        public string PaginationType { get; set; }
        public int TotalCount { get; set; }
        public int TotalPages { get; set; }

        /// <summary>
        /// One-line summary for logs. A null Content counts as 0, e.g. "Content.Count=0;
        /// HasNext=False; TotalCount=0; TotalPages=0".
        /// </summary>
        public string Description()
        {
            return
                $"Content.Count={Content?.Count ?? 0}; HasNext={HasNext}; TotalCount={TotalCount}; TotalPages={TotalPages}";
        }
    }

    [JsonObject]
    public class OrderByCreationTime
    {
        /// <summary>
        /// Used by the parameterless constructor, so the default sort puts the newest cases first.
        /// </summary>
        private const string defaultCreationTime = "DESC";


        [JsonProperty]
        public string CreationTime { get; set; }

        public OrderByCreationTime()
        {
            this.CreationTime = defaultCreationTime;
        }

        public OrderByCreationTime(string creationTimeOrder)
        {
            this.CreationTime = creationTimeOrder;
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, CasesIntegrator.Instance.SerializerSettings);
        }
    }

    [JsonObject]
    public class TriggerCondition
    {
        public string Description { get; set; }
        public string Name { get; set; }
    }
}
