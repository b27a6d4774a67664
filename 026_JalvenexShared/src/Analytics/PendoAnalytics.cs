/*
 * Forwards analytics events to Pendo for the signed-in user. Every SendEvent overload ends in
 * SendToPendo. It drops the event unless the session allows analytics, has a user and needs no
 * workgroup selection. Otherwise it identifies the visitor to Pendo whenever the user id differs
 * from the last one seen, then tracks the event. Visitor and account identifiers, and the ids
 * inside the attribute maps, are prefixed with the session's database name.
 */
using System.Collections.Generic;

using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;

using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.Shared.Analytics
{
    public class PendoAnalytics : BaseAnalytics
    {
        readonly UserSession userSession;
        readonly Pendo pendo;
        readonly PlatformVersionService platformVersionService;

        /// <summary>
        /// Id of the user last identified to Pendo. It starts at 0, and SendToPendo never lets user
        /// id 0 through, so the first tracked event always switches the visitor first.
        /// </summary>
        long lastUserID = 0;

        string Version => platformVersionService.PublicVersion;
        string BuildVersion => platformVersionService.PrivateBuild;

        public PendoAnalytics(UserSession userSession, Pendo pendo, PlatformVersionService platformVersionService)
        {
            this.userSession = userSession;
            this.pendo = pendo;
            this.platformVersionService = platformVersionService;
        }

        public void SendEvent(string eventId) => SendEvent(eventId, (IDictionary<string, string>)null);

        public void SendEvent(string eventId, string paramName, string value) =>
            SendEvent(eventId, new Dictionary<string, string>
            {
                {paramName, value }
            });

        public void SendEvent(string eventId, IDictionary<string, string> parameters)
        {
            // A null parameter map becomes an empty one, so Track never receives null.
            SendToPendo(eventId, parameters ?? new Dictionary<string, string>());
        }

        void SendToPendo(string eventId, IDictionary<string, string> eventData)
        {
            if (pendo == null ||
                userSession == null ||
                !userSession.AllowsAnalytics ||
                userSession.UserId == 0 ||
                userSession.NeedsSelectWorkgroup)
            {
                return;
            }

            long userId = userSession.UserId;

            // Only a change of user id calls SwitchVisitor again. A new workgroup under the same
            // user id keeps the account data sent earlier.
            if (userId != lastUserID)
            {
                lastUserID = userId;
                string visitorId = PrefixWithDB(userId);
                // The visitor attributes include the id of the event that caused the switch.
                IDictionary<string, object> visitorData = VisitorData(userSession, eventId);
                string workgroupId = PrefixWithDB(userSession.WorkgroupId);
                IDictionary<string, object> accountData = AccountData(userSession);

                pendo.SwitchVisitor(visitorId, workgroupId, visitorData, accountData);
            }

            pendo.Track(eventId, eventData);
        }

        IDictionary<string, object> VisitorData(UserSession userSession, string eventId) =>
            new Dictionary<string, object>
            {
                { "AllowsAnalytics", userSession.AllowsAnalytics },
                {"AllowsCrashlytics", userSession.AllowsCrashlytics },
                { "BaseUrl", userSession.BaseUrl.StripLeadingHttps() },
                { "HostName", userSession.HostName },
                { "UserId", PrefixWithDB(userSession.UserId) },
                { "NeedsSelectWorkgroup", userSession.NeedsSelectWorkgroup },
                { "WorkgroupId", PrefixWithDB(userSession.WorkgroupId) },
                { "WorkgroupName", userSession.WorkgroupName },
                { "EmailDomain", userSession.EmailDomain },
                { "eventId", eventId },
                { "Version", Version },
                { "BuildVersion", BuildVersion }
            };

        IDictionary<string, object> AccountData(UserSession userSession) =>
            new Dictionary<string, object>
            {
                {"BaseUrl", userSession.BaseUrl.StripLeadingHttps() },
                {"HostName", userSession.HostName },
                {"WorkgroupId", PrefixWithDB(userSession.WorkgroupId) },
                {"WorkgroupName", userSession.WorkgroupName },
            };

        /// <summary>
        /// Example: DatabaseName "eu1" and user id 42 give "eu1_42". A null DatabaseName gives
        /// "_42".
        /// </summary>
        string PrefixWithDB(object val) => $"{userSession.DatabaseName}_{val}";
    }
}
