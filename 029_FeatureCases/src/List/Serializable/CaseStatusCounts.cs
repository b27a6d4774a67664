/*
 * Keeps the number of cases per status, keyed by the status value as a string.
 * CaseStatusCountServiceJalvenexImp builds it, and CaseStatusesDataSourceImp walks its entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PlatformSDK.Core.Serialization;
using Newtonsoft.Json;
using Realms;

namespace Feature.Cases.List.Serializable
{
    [JsonObject, Preserve(AllMembers = true)]
    public partial class CaseStatusCounts : RealmObject
    {
        /// <summary>
        /// A fresh GUID string on each construction gives every instance its own primary key.
        /// </summary>
        [PrimaryKey]
        public string Id { get; set; } = Guid.NewGuid().ToString();

        // NOTE: Accessors start with a lowercase
        public Dictionary<string, int> caseCounts = new Dictionary<string, int>();

        [Preserve]
        public CaseStatusCounts()
        {
        }
        
        public CaseStatusCounts(Dictionary<string, int> caseCounts)
        {
            // Stores the caller's dictionary reference, which is null when the response had no
            // current_status.
            this.caseCounts = caseCounts;
        }

        public int Count(string caseStatusServerValue)
        {
            if (caseCounts.ContainsKey(caseStatusServerValue))
            {
                return caseCounts[caseStatusServerValue];
            }
            // A status missing from the dictionary counts as 0 rather than throwing.
            return 0;
        }

        public List<string> CaseStatuses()
        {
            return caseCounts.Keys.ToList();
        }
    }
}
