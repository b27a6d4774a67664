/*
 * Turns a push payload into a Notification: only a "type" entry exactly equal to "CASE" yields a
 * CaseNotification built from the whole payload; a null payload, a missing type or any other type
 * returns false with notification left null.
 */
using System.Collections.Generic;
using Jalvenex.Shared.Cases.Notifications;
using PlatformSDK.Core.Notifications;

namespace Jalvenex.Shared.Notifications
{
    public static class NotificationParser
    {
        public static bool TryParse(Dictionary<string, string> payload, out Notification notification)
        {
            notification = null;
            
            if (payload == null)
            {
                return false;
            }
            
            if (!payload.TryGetValue("type", out var notificationType))
            {
                return false;
            }
            
            if (notificationType == "CASE")
            {
                notification = new CaseNotification(payload);
                return true;
            }

            return false;
        }
    }
}
