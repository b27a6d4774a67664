/*
 * Opens Realm instances from a fixed configuration and reads or writes a single object stored
 * under a fixed primary key. GetSingleInstance looks up that key. SaveSingleInstance can first let
 * the caller stamp the key onto the entity, then adds or updates the entity in a write
 * transaction.
 */
using System;
using Realms;

namespace PlatformSDK.Core.Persistence
{
    public class RealmWrapperImp : RealmWrapper
    {
        private readonly RealmConfiguration config;
        private readonly int singletonId;

        public RealmWrapperImp(RealmConfiguration config, int singletonId)
        {
            this.singletonId = singletonId;
            this.config = config;
        }

        public Realm GetRealm() => Realm.GetInstance(config);

        public T GetSingleInstance<T>() where T : RealmObject
        {
            return GetRealm().Find<T>(singletonId);
        }

        public void SaveSingleInstance<T>(T entity, Action<T, int> idSetter = null) where T : RealmObject
        {
            var realm = GetRealm();

            // If user sent a custom singleton id, add it before saving
            idSetter?.Invoke(entity, singletonId);

            realm.Write(() =>
            {
                return realm.Add(entity, update: true);
            });
        }
    }
}
