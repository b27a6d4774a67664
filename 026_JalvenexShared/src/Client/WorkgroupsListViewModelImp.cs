/*
 * Drives a workgroup picker. Reload sets Loading, clears Error and pushes the search text into the
 * Filter subject; the pipeline built in InitFilter waits for a one-second pause, loads workgroups,
 * keeps only the latest load and hands the result to SetClients, which keeps workgroups with case
 * access or the comment stream permission. Select stores the chosen client through the data
 * source, then publishes session messages, raises ClientSelected and sets analytics user
 * properties. Failures from either path go to OnError, and Dispose ends the filter subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Feature.Cases.Integration;
using Jalvenex.Shared.User;
using Jalvenex.Shared.User.Session;
using Easy.MessageHub;
using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Interfaces;

namespace Jalvenex.Shared.Client;

public class WorkgroupsListViewModelImp : WorkgroupsListViewModel, ScreenTrackable, IDisposable
{
    readonly ClientsDataSource clientsDataSource;
    readonly PlatformSDK.Core.Analytics.Analytics analytics;
    readonly IMessageHub messageHub;
    readonly SetUserProperty setUserProperty;
    readonly UserSession userSession;

    /// <summary>
    /// Throttle window in seconds: Reload calls less than a second apart collapse into one load
    /// that uses the last call's arguments.
    /// </summary>
    const int DelaySec = 1;
    IDisposable disposable;

    public string TrackingName => "WorkgroupList";
    Subject<(string searchCriteria, bool resetCache)> Filter { get; } = new Subject<(string searchCriteria, bool resetCache)>();

    public WorkgroupsListViewModelImp(ClientsDataSource clientsDataSource, IMessageHub messageHub, PlatformSDK.Core.Analytics.Analytics analytics, SetUserProperty setUserProperty, UserSession userSession)
    {
        this.clientsDataSource = clientsDataSource;
        this.analytics = analytics;
        this.messageHub = messageHub;
        this.setUserProperty = setUserProperty;
        this.userSession = userSession;

        Loading = new Variable<bool>(true);
        Error = new Variable<Exception>(null);
        Clients = new Variable<List<(string, long)>>(null);
        ClientSelected = new Subject<Unit>();

        InitFilter();
    }

    public Variable<bool> Loading { get; }
    public Variable<Exception> Error { get; }
    public Variable<List<(string name, long id)>> Clients { get; }
    public Subject<Unit> ClientSelected { get; }

    /// <summary>
    /// The analytics timing started here is finished in SetClients; the OnError path does not call
    /// Finish.
    /// </summary>
    public void Reload(string searchCriteria = null, bool resetCache = false)
    {
        analytics.Start("ViewModels", "WorkgroupsListViewModel", "Reload");
        Loading.Value = true;
        Error.Value = null;

        Filter.OnNext((searchCriteria, resetCache));
    }

    void SetClients((string searchCriteria, List<Workgroup> workgroups) data)
    {
        // HasFlag on the combined value needs both ViewCases and EditCases, so a workgroup with
        // only ViewCases passes only if it also has MobileCommentStream.
        const ApplicationPermission casesPermissions = (ApplicationPermission.ViewCases | ApplicationPermission.EditCases);

        var workgroups = from c in data.workgroups
                         where c.ApplicationPermission.HasFlag(casesPermissions)
                            || c.ApplicationPermission.HasFlag(ApplicationPermission.MobileCommentStream)
                         select c;

        var hasSearchCriteria = !string.IsNullOrEmpty(data.searchCriteria);

        // With search text, an empty match still shows as an empty list; with no search text and
        // no permitted workgroup, an access-denied error is raised and Loading stays true.
        if ((workgroups.Any()) || hasSearchCriteria)
        {
            Clients.Value = workgroups.Select(c => (c.Name, c.Id)).ToList();
            Loading.Value = false;
        }
        else
        {
            Error.OnNext(CasesIntegrator.Instance.ToExceptionForView(new AccessDeniedException()));
        }

        analytics.Finish("ViewModels", "WorkgroupsListViewModel", "Reload");
    }

    public void Select(long clientId)
    {
        Loading.Value = true;
        // SelectClient runs on the default scheduler and the outcome is observed on the current
        // thread; a failure goes to OnError.
        Observable
            .FromAsync(() => clientsDataSource.SelectClient(clientId))
            .ObserveOn(Scheduler.CurrentThread)
            .SubscribeOn(Scheduler.Default)
            .Subscribe(
                unit =>
                {
                    NotifyWorkgroupSelected(clientId, unit);
                },
                OnError);
    }

    void NotifyWorkgroupSelected(long clientId, Unit unit)
    {
        // Order: WorkgroupSelected is published before ClientSelected subscribers run, and
        // Authorizing after them.
        messageHub.Publish(new UserSessionMessage(UserSessionEvent.WorkgroupSelected, clientId));
        ClientSelected.OnNext(unit);
        messageHub.Publish(new UserSessionMessage(UserSessionEvent.Authorizing, clientId));

        SetUserProperties();
    }

    void SetUserProperties()
    {
        // Reads the ids and name from the session, which SelectClient has already updated for the
        // new client.
        setUserProperty.UserId(userSession.UserId.ToString());
        setUserProperty.WorkgroupId(userSession.WorkgroupId.ToString());
        setUserProperty.WorkgroupName(userSession.WorkgroupName);
    }

    void OnError(Exception exception)
    {
        Loading.Value = false;
        Clients.Value = null;
        Error.Value = exception;
    }

    void InitFilter()
    {
        // Switch drops the result of an earlier load once a newer one starts, so overlapping
        // loads cannot finish out of order.
        disposable = Filter
            .Throttle(TimeSpan.FromSeconds(DelaySec))
            .Select(async input =>
            {
                // resetCache is passed on as the data source's reload flag.
                var workgroups = await clientsDataSource.GetClientsAsync(input.searchCriteria, input.resetCache);
                return (input.searchCriteria, workgroups);
            })
            .Switch()
            .Do(_ => { }, OnError).Retry() // a failed load shows its error and the next Reload still runs
            .ObserveOn(Scheduler.CurrentThread)
            .SubscribeOn(Scheduler.CurrentThread)
            .Subscribe(
                SetClients,
                OnError);
    }

    public void Dispose()
    {
        if (disposable != null)
        {
            disposable.Dispose();
            disposable = null;
        }
    }
}
