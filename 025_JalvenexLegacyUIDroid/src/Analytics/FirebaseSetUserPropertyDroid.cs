/*
 * Writes the user id and three workgroup-related user properties to Firebase Analytics. Unlike the
 * event sender, it resolves the FirebaseAnalytics instance once in the constructor and reuses it
 * for every setter. Each setter maps to one fixed property name.
 */
using Android.Content;
using Firebase.Analytics;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.LegacyUI.Droid.Analytics
{
    public class FirebaseSetUserPropertyDroid : SetUserProperty
    {
        private readonly WeakReferenceEx<Context> weakContext;
        private readonly FirebaseAnalytics analytics;

        public FirebaseSetUserPropertyDroid(Context context)
        {
            this.weakContext = WeakReferenceEx.Create(context);
            // Resolved once here, so later calls do not touch the context again.
            this.analytics = FirebaseAnalytics.GetInstance(weakContext.Value);
        }

        public void UserId(string userId)
        {
            analytics.SetUserId(userId);
        }

        public void WorkgroupId(string workgroupId)
        {
            analytics.SetUserProperty("WorkgroupId", workgroupId);
        }

        public void WorkgroupName(string workgroupName)
        {
            analytics.SetUserProperty("WorkgroupName", workgroupName);
        }

        public void EfmUrl(string efmUrl)
        {
            analytics.SetUserProperty("EFM_Url", efmUrl);
        }
    }
}
