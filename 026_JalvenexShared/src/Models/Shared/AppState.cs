/*
 * Realm-persisted application state: the current client and user name, leaderboard selections
 * seeded from Constants.Realm.AppState.Defaults, and the selected respondent.
 */
using Jalvenex.Shared.Constants;
using Realms;

namespace Jalvenex.Shared.Models.Shared
{
    public class AppState : RealmObject
    {
        [Realms.PrimaryKey]
        private int Id { get; set; } = 1; //only row in the table

        /// <summary>
        /// Read on every GetRegistrationService call; a changed value makes the registration
        /// factory build a new service.
        /// </summary>
        public long ClientId { get; set; }
        public string ClientName { get; set; }
        public string CurrentUserName { get; set; }
        public long SelectedLeaderboardHierarchyId { get; set; }  = Constants.Realm.AppState.Defaults.LeaderboardHierarchyId;
        public string SelectedLeaderboardMeasureId { get; set; } = Constants.Realm.AppState.Defaults.LeaderboardMeasureId;
        public string SelectedLeaderboardMetricId { get; set; } = Constants.Realm.AppState.Defaults.LeaderboardMetricId;
        public string SelectedRespondentId { get; set; }
    }
}
