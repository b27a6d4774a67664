/*
 * Feeds the side menu: the module list, user name, workgroup, initials and version lines, all
 * pushed together on authorization, logout or refresh-token expiry. Module selection and the
 * startup choice go through the preferences service, and feedback opens through its own service.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;

using Easy.MessageHub;

namespace Jalvenex.Shared.ViewModels;

public class MenuViewModelImp : MenuViewModel
{
    private readonly UserSession userSession;
    /// <summary>
    /// Seeded with an empty list and replays the latest menu to late subscribers; the text subjects
    /// below are plain and replay nothing.
    /// </summary>
    private readonly BehaviorSubject<List<PrimaryModule>> menuData = new BehaviorSubject<List<PrimaryModule>>(new List<PrimaryModule>());
    private readonly Subject<string> name = new Subject<string>();
    private readonly Subject<string> workgroup = new Subject<string>();
    private readonly Subject<string> initials = new Subject<string>();
    private readonly Subject<string> versionNumber = new Subject<string>();
    private readonly Subject<string> copyright = new Subject<string>();
    private readonly Subject<string> allRightsReserved = new Subject<string>();
    private readonly PreferencesService preferencesService;
    private readonly SendFeedbackService sendFeedbackService;
    private readonly VersionService versionService;

    public MenuViewModelImp(UserSession userSession,
                        IMessageHub messageHub,
                        PreferencesService preferencesService,
                        SendFeedbackService sendFeedbackService,
                        VersionService versionService)
    {
        this.userSession = userSession;
        this.preferencesService = preferencesService;
        this.sendFeedbackService = sendFeedbackService;
        this.versionService = versionService;

        messageHub.Subscribe<UserSessionMessage>(message =>
        {
            // A logout or an expired refresh token ends the session: it leaves the signed-out menu
            // (Legal and Logout), not the last user's modules.
            if (message.Event == UserSessionEvent.Authorized || message.Event == UserSessionEvent.LoggingOut || message.Event == UserSessionEvent.RefreshTokenExpired)
            {
                // A non-list Extras casts to null, which UpdateMenuData turns into a menu of only
                // the fixed entries.
                UpdateMenuData(message.Extras as List<PrimaryModule>);
            }
        });
    }

    public IObservable<List<PrimaryModule>> Menu => menuData.AsObservable();

    public IObservable<string> Name => name.AsObservable();

    public IObservable<string> ClientName => workgroup.AsObservable();

    public IObservable<string> Initials => initials.AsObservable();

    /// <summary>
    /// Always reports true, whatever the session holds.
    /// </summary>
    public IObservable<bool> IsSuperUser => Observable.Return(true);

    public IObservable<string> VersionNumber => versionNumber.AsObservable();

    public IObservable<string> Copyright => copyright.AsObservable();

    public IObservable<string> AllRightsReserved => allRightsReserved.AsObservable();

    void UpdateMenuData(List<PrimaryModule> modules)
    {
        List<PrimaryModule> modulesData = new List<PrimaryModule>();

        if (modules != null)
        {
            modulesData.AddRange(modules);
        }

        // Hardcode the separate modules of "Legal" and "Logout"
        modulesData.Add(PrimaryModule.Legal);
        modulesData.Add(PrimaryModule.Logout);

        menuData.OnNext(modulesData);

        // User fields are read from the session when the message arrives, so after logout they
        // carry whatever the session then holds.
        name.OnNext(userSession.Username);
        workgroup.OnNext(userSession.WorkgroupName);
        initials.OnNext(userSession.UserInitials);
        versionNumber.OnNext(versionService.VersionInfo);
        copyright.OnNext(versionService.CopyrightLine);
        allRightsReserved.OnNext(versionService.AllRightsReserved);
    }

    public Task OpenFeedbackPageAsync()
    {
        return sendFeedbackService.OpenFeedbackPageAsync();
    }

    public PrimaryModule SelectedModule
    {
        // Reads and writes go straight to the preferences service; this class keeps no copy.
        get { return preferencesService.SelectedModule; }
        set { preferencesService.SelectedModule = value; }
    }

    public PrimaryModule StartupModule(IEnumerable<PrimaryModule> options)
    {
        var module = preferencesService.StartupModule(options);
        // Writes the chosen module back as the selection, so SelectedModule matches the startup
        // screen right after this call.
        SelectedModule = module;

        return module;
    }
}
