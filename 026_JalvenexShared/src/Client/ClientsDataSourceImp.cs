/*
 * Reads the current user's workgroups as client records and records the chosen client.
 * GetClientsAsync reloads the user when asked or when no workgroups are cached, then filters and
 * maps them; SelectClient stores the choice in the user session and app state, then fetches that
 * client's database name; GetSelectedClient matches the session's workgroup id against the user's
 * workgroups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.User;
using Jalvenex.Shared.User.Session;

namespace Jalvenex.Shared.Client;

public class ClientsDataSourceImp : ClientsDataSource
{
    readonly UserServiceJalvenex userService;
    readonly UserSession userSession;

    public ClientsDataSourceImp(UserServiceJalvenex userService, UserSession userSession)
    {
        this.userService = userService;
        this.userSession = userSession;
    }

    public async Task<List<Workgroup>> GetClientsAsync(string searchCriteria = null, bool reload = false)
    {
        var cachedUser = await userService.CurrentUserAsync(false);

        // load everything into Session is it is nod contains expected informatoion
        if (reload || cachedUser?.Workgroups == null)
        {
            // Refreshes the user and the session identity; the list below comes from this user.
            cachedUser = await userService.CurrentUserAsync(reload);
            userSession.SetUser(cachedUser.Id, cachedUser.DisplayName, cachedUser.Email);
        }

        // Empty or null criteria return every workgroup; otherwise it keeps names that contain the
        // criteria, ignoring case, and drops null names, so "lab" matches "North Lab".
        var query = string.IsNullOrEmpty(searchCriteria)
            ? cachedUser.Workgroups
            : cachedUser.Workgroups?.Where(wg => wg.Name?.Contains(searchCriteria, System.StringComparison.InvariantCultureIgnoreCase) ?? false);
        // A null workgroup list yields null, not an empty list; each permission entry is flattened
        // to its ApplicationPermission.
        return query?.Select(w => new Workgroup
        {
            Id = w.Id,
            Name = w.Name,
            Permissions = w.Permissions?.Select(p => p.ApplicationPermission).ToList()
        }).ToList();
    }

    public async Task SelectClient(long clientId)
    {
        var user = await userService.CurrentUserAsync(false);
        // First throws when clientId is not one of the current user's workgroups, before any
        // session state changes.
        var workgroup = user.Workgroups.First(wg => wg.Id == clientId);

        userSession.SetWorkgroup(clientId, workgroup.Name);
        // The app state keeps the picked client too: push registration reads its client id.
        var realm = Realms.Realm.GetInstance(Constants.Realm.Configuration);
        realm.Write(() => realm.Add(realm.AppState(), update: true).ClientId = clientId);

        // The database name is set last, after this await, so it changes only once the client's
        // app config has loaded.
        var appConfig = await userService.AppConfigAsync(clientId);
        userSession.SetDatabaseName(appConfig.DatabaseName);
    }

    public Workgroup GetSelectedClient()
    {
        // Blocks on the async call to return synchronously; returns null when there is no user or
        // when the session's workgroup id matches none of the user's workgroups.
        var user = userService.CurrentUserAsync(false).GetAwaiter().GetResult();
        if (user == null)
            return null;

        WorkgroupRealm workgroup;
        var selectedWorkgroupId = userSession.WorkgroupId;
        workgroup = user.Workgroups.FirstOrDefault(wg => wg.Id == selectedWorkgroupId);

        if (workgroup == null)
            return null;

        return new Workgroup
        {
            Id = workgroup.Id,
            Name = workgroup.Name,
            Permissions = workgroup.Permissions?.Select(p => p.ApplicationPermission).ToList()
        };
    }
}
