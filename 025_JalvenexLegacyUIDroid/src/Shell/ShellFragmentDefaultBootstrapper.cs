/*
 * Chooses the first fragment for the shell's common container on a fresh start. When the session
 * has both a non-zero user id and a non-zero workgroup id, it publishes an Authorizing session
 * message and shows the cases list; otherwise it shows the login screen. When saved state exists,
 * the fragment manager restores the previous fragment and nothing is added.
 */
using System;

using AndroidX.AppCompat.App;


using Jalvenex.LegacyUI.Droid.Auth;
using Jalvenex.Shared.User.Session;
using Easy.MessageHub;


namespace Jalvenex.LegacyUI.Droid.Shell
{
    public class ShellFragmentDefaultBootstrapper : ShellFragmentBootstrapper
    {
        private readonly UserSession userSession;
        private readonly IMessageHub messageHub;

        public ShellFragmentDefaultBootstrapper(UserSession userSession, IMessageHub messageHub)
        {
            this.userSession = userSession;
            this.messageHub = messageHub;
        }

        public void Startup(AppCompatActivity activity, Android.OS.Bundle savedInstanceState)
        {
            // If an instance was saved (e.g. the device was rotated), we don't
            // need to instantiate and display a fragment
            if (savedInstanceState == null)
            {
                var workgroupId = userSession.WorkgroupId;
                var userId = userSession.UserId;
                AndroidX.Fragment.App.Fragment fragment;
                // Example: UserId 12 with WorkgroupId 0 fails this check, so the login screen is
                // shown.
                if (userId != 0 && workgroupId != 0)
                {
                    messageHub.Publish(new UserSessionMessage(UserSessionEvent.Authorizing));

                    fragment = new Feature.Cases.Droid.List.CasesFragment();
                }
                else
                {
                    fragment = new LoginFragment();
                }

                activity.SupportFragmentManager.BeginTransaction()
                  .Replace(Resource.Id.common_fragment_container, fragment)
                  .Commit();
            }
        }
    }
}
