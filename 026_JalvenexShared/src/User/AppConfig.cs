using Realms;

namespace Jalvenex.Shared.User
{
    /// <summary>
    /// Configuration of one workgroup (api/group/{id}/app/config), kept in Realm once loaded.
    /// </summary>
    public class AppConfig : RealmObject
    {
        [PrimaryKey]
        public long WorkgroupId { get; set; }
        public string DatabaseName { get; set; }
    }
}
