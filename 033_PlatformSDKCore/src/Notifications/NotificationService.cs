/*
 * Service started and stopped through Start and Stop, with an Active flag. It is told when
 * notifications arrive or are opened, and when entities are opened.
 */
using System.Reactive.Subjects;

namespace PlatformSDK.Core.Notifications
{
    public interface NotificationService
    {
        bool Active { get; }

        void NotificationReceived(Notification notification);

        void NotificationOpened(Notification notification);

        void NotificationEntityOpened(NotifiableEntity entity);

        void Start();

        void Stop();
    }
}
