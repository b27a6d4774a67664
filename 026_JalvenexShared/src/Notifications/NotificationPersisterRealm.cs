/*
 * Keeps a Realm log of received case notifications: saving Realm-backed extras, counting entries
 * and removing them by case id or all at once. Channel arguments are parsed only by
 * RemoveLogForEntity; the other methods act on CaseNotificationFinal rows whatever channel is
 * passed.
 */
using System;
using System.Linq;
using Jalvenex.Shared.Cases.Notifications;
using PlatformSDK.Core.Notifications;
using Realms;

namespace Jalvenex.Shared.Notifications
{
    public class NotificationPersisterRealm : NotificationPersister
    {
        private readonly Func<Realm> realmFactory;
        

        /// <summary>
        /// Invokes realmFactory on each access, so a single method may touch several Realm
        /// instances, e.g. SaveLog calls it once for Write and once for Add.
        /// </summary>
        private Realm Connection => realmFactory.Invoke();

        public NotificationPersisterRealm(Func<Realm> realmFactory)
        {
            this.realmFactory = realmFactory;
        }

        public int GetCount(string channel)
        {
            return Connection.All<CaseNotificationFinal>().Count();
        }

        public void SaveLog(Notification notification)
        {
            // Extras that are not a RealmObject are skipped; update: false inserts rather than
            // upserts.
            if (notification.Extras is RealmObject entity)
            {
                Connection.Write(() => Connection.Add(entity, update: false));
            }
        }

        /// <summary>
        /// Removes the stored logs of the notification's case: an opened notification is parsed
        /// again from its payload, so its extras are not the stored object.
        /// </summary>
        public void RemoveLog(Notification notification)
        {
            if (notification.Extras is CaseNotificationFinal entity)
            {
                Connection.Write(() => Connection.RemoveRange(Connection.All<CaseNotificationFinal>().Where(item => item.CaseId == entity.CaseId)));
            }
        }

        public void RemoveLogForEntity(NotifiableEntity entityWrapper)
        {
            if (GetTypedChannel(entityWrapper.Channel) == NotificationChannel.CaseUpdate)
            {
                // For this channel the entity must be a boxed long case id, otherwise the unboxing
                // cast throws InvalidCastException.
                var caseId = (long) entityWrapper.Entity;
                Connection
                    .Write(() =>
                    {
                        var entitiesForRemoval = Connection.All<CaseNotificationFinal>().Where(item => item.CaseId == caseId);
                        Connection.RemoveRange(entitiesForRemoval);
                    });
            }
        }

        public void ResetLog(string channel)
        {
            Connection.Write(() => Connection.RemoveAll<CaseNotificationFinal>());
        }

        /// <summary>
        /// Case-sensitive parse whose success flag is discarded: an unrecognized channel yields
        /// default(NotificationChannel).
        /// </summary>
        private NotificationChannel GetTypedChannel(string channel)
        {
            Enum.TryParse(channel, out NotificationChannel result);
            return result;
        }
    }
}
