using System.Collections.Generic;
using System.Threading.Tasks;
using Easy.MessageHub;
using Jalvenex.Shared.Auth;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Notifications;
using Jalvenex.Shared.User.Permissions;
using PlatformSDK.Core.Messaging;

namespace Jalvenex.Shared.User.Session
{
    /// <summary>
    /// Acts on the session steps: Authorizing (a workgroup picked, or a stored session restored)
    /// is answered with Authorized carrying the modules the workgroup's permissions open, and the
    /// device registers for push; a logout (after deregistering) or an expired refresh token ends
    /// the session.
    /// </summary>
    public class UserSessionMessagesHandler : MessageHandlerBase<UserSessionMessage>
    {
        readonly IMessageHub internalMessageHub;
        readonly UserSession userSession;
        readonly AuthManager authManager;
        readonly PermissionsDataSource permissionsDataSource;
        readonly NotificationFacade notificationFacade;

        public UserSessionMessagesHandler(IMessageHub messageHub, UserSession userSession, AuthManager authManager, PermissionsDataSource permissionsDataSource, NotificationFacade notificationFacade)
        {
            this.notificationFacade = notificationFacade;
            internalMessageHub = messageHub;
            this.userSession = userSession;
            this.authManager = authManager;
            this.permissionsDataSource = permissionsDataSource;
        }

        protected override void HandleImp(UserSessionMessage message)
        {
            switch (message.Event)
            {
                case UserSessionEvent.Authorizing:
                    _ = AuthorizeAsync();
                    break;
                case UserSessionEvent.RefreshTokenExpired:
                    // Set before the session is cleared, so the login screen shows the expiry once.
                    userSession.RefreshTokenExpired = true;
                    authManager.Logout();
                    break;
                case UserSessionEvent.Authorized:
                    // Push registration follows the session while notifications are on.
                    if (notificationFacade.InAppNotificationEnabled)
                        notificationFacade.TryRegister().Subscribe();
                    break;
                case UserSessionEvent.LoggingOut:
                    // Deregistered while the token is still there, then signed out.
                    notificationFacade.TryDeregister().Subscribe(_ => authManager.Logout());
                    break;
            }
        }

        async Task AuthorizeAsync()
        {
            var modules = new List<PrimaryModule>();
            try
            {
                var permissions = await permissionsDataSource.Permissions().ConfigureAwait(false);
                // The same rule that lists a workgroup: cases need both view and edit.
                if (permissions.HasFlag(ApplicationPermission.ViewCases | ApplicationPermission.EditCases))
                {
                    modules.Add(PrimaryModule.Cases);
                }
                if (permissions.HasFlag(ApplicationPermission.MobileCommentStream))
                {
                    modules.Add(PrimaryModule.CommentStream);
                }
            }
            catch (System.Exception)
            {
                // No user or workgroup data: the menu keeps only its fixed entries.
            }
            internalMessageHub.Publish(new UserSessionMessage(UserSessionEvent.Authorized, modules));
        }
    }
}
