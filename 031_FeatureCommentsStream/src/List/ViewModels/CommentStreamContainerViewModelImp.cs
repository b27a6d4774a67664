/*
 * Builds one list view model per SentimentTab value and merges their streams into container-level
 * signals. Construction first starts an analytics session, then creates the lists, which all share
 * the same data source, connection listener and analytics. FilterAvailable emits each time any
 * list finishes loading without an error. FilterApplied additionally requires the data source to
 * report filters in effect. RefreshRequested carries the sentiment of every list that is
 * force-refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.List.Serializable;

using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Network;

namespace Feature.CommentsStream.List.ViewModels;

public class CommentStreamContainerViewModelImp : CommentStreamContainerViewModel, ScreenTrackable
{
    #region ScreenTrackable

    public string TrackingName => "CommentStream";

    #endregion

    #region Properties

    public int SelectedTab { get; set; }
    public IObservable<bool> FilterAvailable { get; private set; }
    public IObservable<bool> FilterApplied { get; private set; }
    public IObservable<System.Reactive.Unit> FilterDidChange => commentStreamDataSource.FilterDidChange;

    public IObservable<SentimentTab> RefreshRequested { get; private set; }

    public List<CommentStreamViewModel> CommentStreamLists { get; private set; }

    #endregion

    #region Private Fields

    private readonly CommentStreamDataSource commentStreamDataSource;
    private readonly ConnectionStateListener connectionStateListener;
    private readonly Analytics analytics;

    /// <summary>
    /// Screen name followed by the common space constant; it is passed as the screen argument of
    /// analytics.Start.
    /// </summary>
    private readonly string CommentStream = $"{Constants.ScreenNames.CommentStream}{Constants.Common.Space}";

    #endregion

    public CommentStreamContainerViewModelImp(
        CommentStreamDataSource commentStreamDataSource,
        ConnectionStateListener connectionStateListener,
        Analytics analytics
    )
    {
        this.commentStreamDataSource = commentStreamDataSource;
        this.connectionStateListener = connectionStateListener;
        this.analytics = analytics;
        Init();
    }

    private void Init()
    {
        AnalyticsStart();

        // Lists are created in the enum's declaration order, so CommentStreamLists follows that
        // order.
        var sentiments = Enum.GetValues(typeof(SentimentTab)).Cast<SentimentTab>().ToList();

        CommentStreamLists = sentiments
            .Select<SentimentTab, CommentStreamViewModel>(s => new CommentStreamViewModelImp(commentStreamDataSource, connectionStateListener, analytics,s))
            .ToList();

        // Skip(1) drops the value each State stream replays on subscription; the initial (false,
        // null) would otherwise map to !false && null-error = true and report filters as available
        // before any load.
        FilterAvailable = CommentStreamLists
            .Select(cs => cs.State.Skip(1).Select(st => !st.LoadingState && st.Error is null))
            .Merge();

        // FiltersApplied is read on each emission, not once at subscription, so it reflects the
        // data source at that moment.
        FilterApplied = FilterAvailable.Select(available => available && commentStreamDataSource.FiltersApplied);

        // Skipping the first ForceRefreshed value keeps each list's initial sentiment from
        // appearing as a refresh request.
        RefreshRequested = CommentStreamLists.Select(cs => cs.ForceRefreshed.Skip(1)).Merge();
    }

    private void AnalyticsStart()
    {
        analytics.Start("", CommentStream, "", null);
    }
}
