using Easy.MessageHub;
using PlatformSDK.Core.Refactor;
using System;

namespace PlatformSDK.Core.Notifications
{
    /// <summary>
    /// Persists notification logs per channel and publishes unread counts on the message hub while
    /// started.
    /// </summary>
    public class NotificationServiceImp : NotificationService
    {
        private readonly IMessageHub messageHub;
        private readonly NotificationPersister persister;
        private Guid subscriptionToken;
        private bool started;

        public NotificationServiceImp(IMessageHub messageHub, NotificationPersister persister)
        {
            this.messageHub = messageHub;
            this.persister = persister;
        }

        public bool Active => started;

        /// <summary>
        /// The opened message is published before the log is removed, and the count update that
        /// follows reflects the removal.
        /// </summary>
        public void NotificationOpened(Notification notification)
        {
            OnNotificationOpened(notification);
            RemoveEventLogFromDB(notification);
        }

        public void NotificationEntityOpened(NotifiableEntity entity)
        {
            RemoveEventLogFromDB(entity);
        }

        public void NotificationReceived(Notification notification)
        {
            SaveEventLogToDB(notification);
        }

        /// <summary>
        /// Calling Start twice overwrites the token, so the first subscription can no longer be
        /// removed.
        /// </summary>
        public void Start()
        {
            subscriptionToken = messageHub.Subscribe<NotificationsRequestMessage>(OnRequestMessage);
            started = true;
        }

        public void Stop()
        {
            messageHub.Unsubscribe(subscriptionToken);
            started = false;
        }

        #region Notification DataSource

        private int GetUnreadNotificationsCount(string channel) => persister.GetCount(channel);
      
        private void SaveEventLogToDB(Notification notification)
        {
            persister.SaveLog(notification);

            OnNotificationsUpdated(notification.Channel);
        }

        private void RemoveEventLogFromDB(Notification notification)
        {
            persister.RemoveLog(notification);

            OnNotificationsUpdated(notification.Channel);
        }

        private void RemoveEventLogFromDB(NotifiableEntity entity)
        {
            persister.RemoveLogForEntity(entity);

            OnNotificationsUpdated(entity.Channel);
        }

        private void ResetChannel(string channel)
        {
            persister.ResetLog(channel);

            OnNotificationsUpdated(channel);
        }

        #endregion

        #region MessageHub

        /// <summary>
        /// Fetch only republishes the current count; Reset clears the channel's log first and then
        /// publishes.
        /// </summary>
        private void OnRequestMessage(NotificationsRequestMessage msg)
        {
            switch (msg.Action)
            {
                case NotificationAction.Fetch:
                    OnNotificationsUpdated(msg.Channel);
                    break;

                case NotificationAction.Reset:
                    ResetChannel(msg.Channel);
                    break;
            }
        }

        /// <summary>
        /// Changes to the persister still happen while stopped, but no count is published.
        /// </summary>
        private void OnNotificationsUpdated(string channel)
        {
            if (started)
                messageHub.Publish(new NotificationsUpdatedMessage(GetUnreadNotificationsCount(channel), channel));
        }

        private void OnNotificationOpened(Notification notification)
        {
            if (started)
                messageHub.Publish(new NotificationOpenedMessage(notification));
        }
        #endregion
    }
}
