/*
 * Names the notification channels. CaseUpdate is another name for the same value as Cases.
 */
using System.Runtime.Serialization;

namespace Jalvenex.Shared.Notifications
{
    [DataContract]
    public enum NotificationChannel
    {
        [EnumMember(Value = "CASE")]
        Cases,
        CaseUpdate = Cases,
    }
}
