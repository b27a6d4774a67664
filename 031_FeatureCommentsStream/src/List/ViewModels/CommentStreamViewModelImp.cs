/*
 * Drives the paged feedback list for one sentiment tab, tracking loading and error state and the
 * cursor for the next page. Load resets the cursor, publishes a loading state, optionally signals
 * a forced refresh and fetches the first page. LoadMore fetches from the stored cursor. Both send
 * failures through OnException, which logs the error, publishes the error state and substitutes an
 * empty page, so the returned stream completes normally instead of faulting.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;

using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.List.Serializable;

using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Refactor;

namespace Feature.CommentsStream.List.ViewModels;

public class CommentStreamViewModelImp : CommentStreamViewModel
{
    #region Properties

    public SentimentTab Sentiment { get; }
    public int RequestedItems { get; private set; }
    /// <summary>
    /// Backed by a BehaviorSubject that starts at (false, null), so each subscriber immediately
    /// receives the current state.
    /// </summary>
    public IObservable<(bool LoadingState, Exception Error)> State => state.AsObservable();
    public IObservable<SentimentTab> ForceRefreshed => forceRefreshed ??= new(Sentiment);
    /// <summary>
    /// Each subscription attaches its own ConnectionChanged handler and detaches it on dispose.
    /// </summary>
    public IObservable<ConnectionState> Connection =>
        Observable.FromEventPattern<ConnectionState>(
            handler => connectionStateListener.ConnectionChanged += handler,
            handler => connectionStateListener.ConnectionChanged -= handler
        ).Select(x => x.EventArgs);

    #endregion

    #region Private Fields

    private readonly BehaviorSubject<(bool LoadingState, Exception Error)> state = new (
        (false,  null)
    );

    private readonly CommentStreamDataSource commentStreamDataSource;
    private readonly ConnectionStateListener connectionStateListener;
    private readonly Analytics analytics;

    private readonly string CommentStream = $"{Constants.ScreenNames.CommentStream}{Constants.Common.Space}";

    private long? lastRecordId;
    private Variable<SentimentTab> forceRefreshed;

    #endregion

    public CommentStreamViewModelImp(
        CommentStreamDataSource commentStreamDataSource,
        ConnectionStateListener connectionStateListener,
        Analytics analytics,
        SentimentTab sentiment
    )
    {
        this.commentStreamDataSource = commentStreamDataSource;
        this.connectionStateListener = connectionStateListener;
        this.analytics = analytics;
        Sentiment = sentiment;
    }

    public IObservable<CustomerFeedbackResponseViewModel> Load(bool force = false)
    {
        lastRecordId = null;

        state.OnNext((true, null));

        if (force == true)
        {
            forceRefreshed.OnNext(Sentiment);
        }

        // RequestedItems restarts at one page and grows by one page per LoadMore; with a page size
        // of 20 it goes 20, 40, 60.
        RequestedItems = CommentStreamDataSource.FeedbackPageSize;

        // The first Do runs before Catch, so loading is cleared only on success; on failure
        // OnException sets the state instead. The last Do runs after Catch, so the empty fallback
        // page sets the cursor back to null.
        return commentStreamDataSource
            .GetFeedbackPage(Sentiment)
            .Do(feedbackResponse => state.OnNext((false, null)))
            .Catch<CustomerFeedbackResponseViewModel, Exception>(OnException)
            .Do(feedbackResponse => lastRecordId = feedbackResponse?.Feedback?.LastOrDefault()?.ResponseId);
    }

    public IObservable<CustomerFeedbackResponseViewModel> LoadMore()
    {
        RequestedItems += CommentStreamDataSource.FeedbackPageSize;

        // Unlike Load, no loading state is published here.
        return commentStreamDataSource
            .GetFeedbackPage(Sentiment, lastRecordId)
            .Catch<CustomerFeedbackResponseViewModel, Exception>(OnException)
            .Do(
                feedbackResponse => lastRecordId = feedbackResponse.Feedback.LastOrDefault()?.ResponseId ?? lastRecordId
            );
    }

    /// <summary>
    /// Returning one empty page turns the error into a normal result.
    /// </summary>
    private IObservable<CustomerFeedbackResponseViewModel> OnException(Exception exception)
    {
        AnalyticsError(exception);
        state.OnNext((false, exception.ToExceptionForView()));

        return Observable.Return(
            new CustomerFeedbackResponseViewModel
            {
                Feedback = new()
            }
        );
    }

    private void AnalyticsError(Exception ex)
    {
        analytics.Error("", CommentStream, "", null, ex);
    }
}
