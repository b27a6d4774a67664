// Stands in for the Realm .NET database's configuration and migration types (package "Realm").
namespace Realms;

public class RealmConfiguration
{
    public RealmConfiguration(string optionalPath)
    {
        DatabasePath = Path.GetFullPath(optionalPath);
    }

    public string DatabasePath { get; }

    public ulong SchemaVersion { get; set; }

    /// <summary>Runs when a stored file has an older schema version; an in-memory store never has one.</summary>
    public MigrationCallbackDelegate MigrationCallback { get; set; }

    public delegate void MigrationCallbackDelegate(Migration migration, ulong oldSchemaVersion);
}

public class Migration
{
    internal Migration(Realm newRealm) => NewRealm = newRealm;

    public Realm NewRealm { get; }
}
