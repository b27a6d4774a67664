/*
 * Holds the case configuration fetched by CaseListConfigurationServiceImp;
 * CaseStatusesDataSourceImp reads Statuses.Values to label each counted status.
 */
using Feature.Cases.Common.Serializable;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.Cases.List.Serializable
{
    public partial class CaseListConfiguration
    {
        [JsonProperty("priorities")]
        public CaseOptionsDto Priorities { get; set; }
        
        [JsonProperty("statuses")]
        public CaseStatusesDto Statuses { get; set; }
        
        [JsonProperty("escalationDays")]
        public int EscalationDays { get; set; }
    }
}
