/*
 * Holds the per-case configuration read along with a case: the priority options, statuses, custom
 * property definitions and escalationDays, read as a plain long.
 */
using Feature.Cases.Common.Serializable;
using Newtonsoft.Json;
using System;

namespace Feature.Cases.Details.Serializable
{
    public class ConfigurationDto
    {
        [JsonProperty("priorities")]
        public CaseOptionsDto Priorities { get; set; }

        [JsonProperty("statuses")]
        public CaseStatusesDto Statuses { get; set; }

        [JsonProperty("properties")]
        public CasePropertiesDto Properties { get; set; }

        [JsonProperty("escalationDays")]
        public long EscalationDays { get; set; }
    }
}
