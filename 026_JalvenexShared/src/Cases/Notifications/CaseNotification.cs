using PlatformSDK.Core.Notifications;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalvenex.Shared.Cases.Notifications
{
    public class CaseNotification : Notification
    {
        public int CaseId { get; private set; }
        public string PartitionId { get; private set; }
        public int TenantId { get; private set; }

        /// <summary>
        /// Absent keys leave the matching property at 0 or null. A present id that is not a valid
        /// int makes int.Parse throw, failing construction. The extras are kept as the stored
        /// (Realm) form of the payload.
        /// </summary>
        public CaseNotification(Dictionary<string, string> extras)
            : base(Feature.Cases.Integration.CasesIntegrator.Instance.GetCasesNotificationChannel(),
                  JsonConvert.DeserializeObject<CaseNotificationFinal>(JsonConvert.SerializeObject(extras)))
        {
            if (extras.TryGetValue("caseId", out string caseIdText))
                CaseId = int.Parse(caseIdText);
            if (extras.TryGetValue("partitionId", out string partitionId))
                PartitionId = partitionId;
            if (extras.TryGetValue("tenantId", out string tenantIdText))
                TenantId = int.Parse(tenantIdText);
        }
    }
}
