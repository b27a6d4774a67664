/*
 * Builds the body of a case update as a list of operations. The static methods on
 * CaseOperationListDto each start a list holding one operation. The extension methods append one
 * more operation to an existing list and return it, so several changes can go in one request.
 * Built-in fields use a single-key parameter dictionary, while custom properties always use
 * SetPropertyChoice with "propertyId" and "value", whether the value is text, a choice id or date
 * ticks.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Details.Serializable
{
    public class CaseOperationListDto
    {
        [JsonProperty("operations")]
        public List<CaseOperationDto> Operations { get; set; }

        /// <summary>
        /// Each static shortcut delegates to SetProperty or SetCustomProperty. Numbers become
        /// strings through interpolation, so SetStatus(3) produces parameters {"value": "3"}.
        /// </summary>
        public static CaseOperationListDto SetDescription(string description) => CaseOperationListDtoExtensions.SetProperty(CaseUpdateType.SetCaseDescription, description);

        public static CaseOperationListDto SetStatus(long status) => CaseOperationListDtoExtensions.SetProperty(CaseUpdateType.SetCaseStatus, $"{status}");

        public static CaseOperationListDto SetPriority(long priority) => CaseOperationListDtoExtensions.SetProperty(CaseUpdateType.ChangePriority, $"{priority}");

        /// <summary>
        /// Assign uses the key "ownerId" instead of "value", so SetAssignee(15) gives parameters
        /// {"ownerId": "15"}.
        /// </summary>
        public static CaseOperationListDto SetAssignee(long ownerId) => CaseOperationListDtoExtensions.SetProperty(CaseUpdateType.Assign, $"{ownerId}", "ownerId");

        public static CaseOperationListDto SetCustomPropertyText(long id, string text) => CaseOperationListDtoExtensions.SetCustomProperty(id, text);

        /// <summary>
        /// A null choiceId or null ticks becomes a null value. The extension versions below take a
        /// non-nullable long instead.
        /// </summary>
        public static CaseOperationListDto SetCustomPropertyChoice(long id, long? choiceId) => CaseOperationListDtoExtensions.SetCustomProperty(id, choiceId != null ? $"{choiceId}" : null);

        public static CaseOperationListDto SetCustomPropertyDate(long id, long? ticks) => CaseOperationListDtoExtensions.SetCustomProperty(id, ticks != null ? $"{ticks}" : null);

        /// <summary>
        /// The comment text goes under the key "comment".
        /// </summary>
        public static CaseOperationListDto AddComment(string comment) => CaseOperationListDtoExtensions.SetProperty(CaseUpdateType.AddComment, comment, "comment");

        /// <summary>
        /// Creates one SendEmail operation carrying the subject, the body and the recipients as a
        /// single string.
        /// </summary>
        public static CaseOperationListDto AddEmail(string recipients, string subject, string emailBody) => new CaseOperationListDto
        {
            Operations = new List<CaseOperationDto>
            {
                new CaseOperationDto
                (
                    CaseUpdateType.SendEmail,
                    new Dictionary<string, string>
                    {
                        { "EmailSubject", subject },
                        { "EmailBody", emailBody },
                        { "emailAddresses", recipients }
                    }
                ),
            }
        };
    }

    public static class CaseOperationListDtoExtensions
    {
        /// <summary>
        /// The key defaults to "value", the key most operations use.
        /// </summary>
        public static CaseOperationListDto SetProperty(CaseUpdateType type, string value, string key = "value") => new CaseOperationListDto
        {
            Operations = new List<CaseOperationDto>
            {
                GetPropertyUpdateOperation(type, value, key),
            }
        };

        private static CaseOperationDto GetPropertyUpdateOperation(CaseUpdateType type, string value, string key = "value") => new CaseOperationDto
        (
            type,
            new Dictionary<string, string>
            {
                { key, value }
            }
        );

        /// <summary>
        /// For example, SetCustomProperty(12, "abc") gives one SetPropertyChoice operation with
        /// parameters {"propertyId": "12", "value": "abc"}.
        /// </summary>
        public static CaseOperationListDto SetCustomProperty(long id, string value) => new CaseOperationListDto
        {
            Operations = new List<CaseOperationDto>
            {
                GetCustomPropertyUpdateOperation(id, value),
            }
        };

        private static CaseOperationDto GetCustomPropertyUpdateOperation(long id, string value) => new CaseOperationDto
        (
            CaseUpdateType.SetPropertyChoice,
            new Dictionary<string, string>
            {
                { "propertyId", $"{id}" },
                { "value", value }
            }
        );

        /// <summary>
        /// The extension methods add to dto.Operations in place and return the same object. They
        /// need Operations to be already set, as the static methods do. A plain new
        /// CaseOperationListDto() has null Operations, so Add would throw.
        /// </summary>
        public static CaseOperationListDto SetDescription(this CaseOperationListDto dto, string description)
        {
            dto.Operations.Add(GetPropertyUpdateOperation(CaseUpdateType.SetCaseDescription, description));

            return dto;
        }

        public static CaseOperationListDto SetStatus(this CaseOperationListDto dto, long status)
        {
            dto.Operations.Add(GetPropertyUpdateOperation(CaseUpdateType.SetCaseStatus, $"{status}"));

            return dto;
        }

        public static CaseOperationListDto SetPriority(this CaseOperationListDto dto, long priority)
        {
            dto.Operations.Add(GetPropertyUpdateOperation(CaseUpdateType.ChangePriority, $"{priority}"));

            return dto;
        }

        public static CaseOperationListDto SetAssignee(this CaseOperationListDto dto, long ownerId)
        {
            dto.Operations.Add(GetPropertyUpdateOperation(CaseUpdateType.Assign, $"{ownerId}", "ownerId"));

            return dto;
        }

        public static CaseOperationListDto SetCustomPropertyText(this CaseOperationListDto dto, long id, string text)
        {
            dto.Operations.Add(GetCustomPropertyUpdateOperation(id, text));

            return dto;
        }

        /// <summary>
        /// Choice ids and date ticks are both sent as decimal strings through the same custom
        /// property operation.
        /// </summary>
        public static CaseOperationListDto SetCustomPropertyChoice(this CaseOperationListDto dto, long id, long choiceId)
        {
            dto.Operations.Add(GetCustomPropertyUpdateOperation(id, $"{choiceId}"));

            return dto;
        }

        public static CaseOperationListDto SetCustomPropertyDate(this CaseOperationListDto dto, long id, long ticks)
        {
            dto.Operations.Add(GetCustomPropertyUpdateOperation(id, $"{ticks}"));

            return dto;
        }
    }
}
