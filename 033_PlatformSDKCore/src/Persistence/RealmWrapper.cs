/*
 * Wraps Realm access: it gets the Realm, and reads or saves a single RealmObject instance with an
 * optional id setter.
 */
using Realms;
using System;

namespace PlatformSDK.Core.Persistence
{
    public interface RealmWrapper
    {
        Realm GetRealm();

        T GetSingleInstance<T>() where T : RealmObject;

        void SaveSingleInstance<T>(T entity, Action<T, int> idSetter = null) where T : RealmObject;
    }
}
