/*
 * Case notification stored in Realm, whose JSON shape is fixed by opt-in JsonProperty members
 * serialized in a set order.
 */
using Realms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PropertyChanged;
using System;
using Jalvenex.Shared.Notifications;

namespace Jalvenex.Shared.Cases.Notifications {
    [JsonObject(MemberSerialization.OptIn)]
    public class CaseNotificationFinal : RealmObject {
        [JsonProperty(Order = 1)]
        public long CaseId { get; set; }

        [JsonProperty(Order = 2)]
        public string PartitionId { get; set; }

        [JsonProperty(Order = 3)]
        public long TenantId { get; set; }

        /// <summary>
        /// Type and SubType only convert to and from the int properties below, which hold the
        /// value; in JSON they appear as enum names.
        /// </summary>
        [JsonProperty(Order = 4), JsonConverter(typeof(StringEnumConverter))]
        public NotificationChannel Type {
            get => (NotificationChannel)TypeRaw;
            set => TypeRaw = (int)value;
        }
        [JsonProperty(Order = 5), JsonConverter(typeof(StringEnumConverter))]
        public CaseNotificationSubType SubType { get => (CaseNotificationSubType)SubtypeRaw; set => SubtypeRaw = (int)value; }

        /// <summary>
        /// Left out of the JSON because serialization is opt-in, and excluded from property-change
        /// notifications.
        /// </summary>
        [DoNotNotify]
        public int TypeRaw { get; set; }
        [DoNotNotify]
        public int SubtypeRaw { get; set; }
    }
}
