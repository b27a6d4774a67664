/*
 * Defines how the app's local Realm database is opened and the default values its app state record
 * starts with.
 */
using Jalvenex.Shared.Extensions;
using Realms;
using Realms.Schema;

namespace Jalvenex.Shared.Constants;

public static class Realm
{
    static string Name => "JalmeTix.realm";

    /// <summary>
    /// Builds a new configuration on each read, for the named file at schema version 24; the
    /// migration callback runs when a file with an older schema version is opened.
    /// </summary>
    public static RealmConfiguration Configuration => new RealmConfiguration(Name)
    {
        SchemaVersion = 24,
        MigrationCallback = (migration, oldSchemaVersion) =>
        {
            // Ensure defaults exist for leaderboard preferences
            if (oldSchemaVersion < 3)
            {
                // Only files from before version 3 get the leaderboard selection ids set, taken
                // from the defaults below.
                var appState = migration.NewRealm.AppState();
                appState.SelectedLeaderboardHierarchyId = AppState.Defaults.LeaderboardHierarchyId;
                appState.SelectedLeaderboardMetricId = AppState.Defaults.LeaderboardMetricId;
                appState.SelectedLeaderboardMeasureId = AppState.Defaults.LeaderboardMeasureId;
            }
        }
    };

    public static class Defaults
    {
        public static int SingletonId => 1;
    }

    public static class AppState
    {
        public static class Defaults
        {
            public static long LeaderboardHierarchyId = 0;
            public static string LeaderboardMeasureId = "0";
            public static string LeaderboardMetricId = "0";
        }
    }
}
