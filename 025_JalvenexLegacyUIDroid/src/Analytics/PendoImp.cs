/*
 * Passes visitor, account and event data to Pendo through a Kotlin wrapper, converting each
 * dictionary value with ToJavaObject first. PendoInfo only holds two string constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalvenex.Core.Droid.Extensions;
using Jalvenex.Shared.Analytics;
using WrapperKt = JalvenexAndroidBinding.Wrappers.PendoWrapperKt;

namespace Jalvenex.LegacyUI.Droid.Analytics
{
    public class PendoImp : Shared.Analytics.Pendo
    {
        public void SwitchVisitor(
            String visitorId,
            String accountId,
            IDictionary<string, object> visitorData,
            IDictionary<string, object> accountData)
        {
            // ToDictionary keeps the original keys; a null visitorData or accountData throws
            // ArgumentNullException before any session is started.
            var visitor = visitorData.ToDictionary(p => p.Key, p => p.Value.ToJavaObject());
            var account = accountData.ToDictionary(p => p.Key, p => p.Value.ToJavaObject());

            WrapperKt.StartSession(visitorId, accountId, visitor, account);
        }

        public void Track(String eventName, IDictionary<string, string> properties)
        {
            // Property values are strings, but they are still converted to Java objects so the
            // wrapper receives the same value type as in SwitchVisitor.
            var props = properties.ToDictionary(p => p.Key, p => p.Value.ToJavaObject());
            
            WrapperKt.Track(eventName, props);
        }
    }

    public static class PendoInfo
    {
        public static readonly string QA_Key = "PENDO_QA_APP_KEY";
        public static readonly string Prod_Key = "PENDO_PROD_APP_KEY";
    }

    
}
