/*
 * Contract for saving and removing notification logs, clearing them by entity or by channel, and
 * counting logs per channel.
 */
namespace PlatformSDK.Core.Notifications
{
    public interface NotificationPersister
    {
        void SaveLog(Notification notification);

        void RemoveLog(Notification notification);

        void RemoveLogForEntity(NotifiableEntity entity);

        void ResetLog(string channel);

        int GetCount(string channel);
    }
}
