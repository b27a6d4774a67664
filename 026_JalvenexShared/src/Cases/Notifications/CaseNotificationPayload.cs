/*
 * Builds the string dictionary of a case notification, with type "CASE" and the caseId,
 * partitionId and tenantId keys that CaseNotification reads.
 */
using Feature.Cases.Integration;
using Newtonsoft.Json;
using PlatformSDK.Core;
using PlatformSDK.Core.Notifications;
using System.Collections.Generic;

namespace Jalvenex.Shared.Cases.Notifications
{

    public class CaseNotificationPayload : Dictionary<string, string>
    {
        public CaseNotificationPayload(
         string caseId,
         string partitionId,
         string tenantId
            )
        {

            this["type"] = "CASE";
            this["caseId"] = caseId;
            this["partitionId"] = partitionId;
            this["tenantId"] = tenantId;
        }

        public void Override(string key, string value)
        {
            // Only replaces keys that are already present; an unknown key is ignored rather than
            // added.
            if (this.ContainsKey(key))
            {
                this[key] = value;
            }
        }

        public static CaseNotificationPayload Default()
        {
            // Returns a payload built from fixed id strings.
            return new CaseNotificationPayload("54139", "8872329", "11938784");
        }
    }
}
