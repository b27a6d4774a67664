/*
 * Enum of case history event kinds, numbered 1 to 16 in order, so 0 is unnamed.
 */
using System;
namespace Feature.Cases.Events.Serializable
{
    public enum CaseEventType
    {
        Open = 1,
        Closed,
        Assign,
        ChangePriority,
        Comment,
        EmailSent,
        CaseDetailsChanged,
        ContactFieldChanged,
        CustomPropertyChanged,
        OnHold,
        Resume,
        ChangeTitle,
        ChangeDescription,
        EscalatedTo,
        ChangeProjectId,
        ChangeRecordId
    }
}
