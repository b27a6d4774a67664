/*
 * Reads the AppState stored under the default singleton id, or returns a new AppState that is not
 * added to the realm when none is stored.
 */
using Defaults = Jalvenex.Shared.Constants.Realm.Defaults;
using Jalvenex.Shared.Models.Shared;
using Realms;

namespace Jalvenex.Shared.Extensions
{
    public static class RealmExtensions
    {
        public static AppState AppState(this Realm realm)
        {
            return realm.Find<AppState>(Defaults.SingletonId) ?? new AppState();
        }
    }
}
