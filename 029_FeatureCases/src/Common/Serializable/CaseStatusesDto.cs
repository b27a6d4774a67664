/*
 * JSON shape for the list of case statuses and its default, where each status adds checks on top
 * of the general option fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Feature.Cases.Common.Serializable
{
    public class CaseStatusesDto
    {
        [JsonProperty("default")]
        public long Default { get; set; }

        [JsonProperty("values")]
        public List<CaseStatusValueDto> Values { get; set; }
    }

    public class CaseStatusValueDto : CaseOptionValueDto
    {
        /// <summary>
        /// The enum values are 0, 1 and 2 in order, so a Value of 1 means closed and 2 means on
        /// hold.
        /// </summary>
        private enum Statuses
        {
            Open,
            Closed,
            OnHold
        }

        public bool IsClosed => Value == (long)Statuses.Closed;

        /// <summary>
        /// An on-hold status shows the app's own text, and every other status shows the label from
        /// the server.
        /// </summary>
        public string LabelFormatted => Value == (long)Statuses.OnHold ? Strings.ConfigurationStatusOnHold : Label;
    }
}
