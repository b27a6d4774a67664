/*
 * Drives the comments screen of one case: it loads the first page, loads further pages through a
 * pager, and posts new comments. Results reach the view through subjects: State carries loading
 * and error, DidLoadMore carries each loaded page, and DidPostNewComments carries the refreshed
 * first page after a post. The first page is fetched as page 0, and the pager starts at page 1, so
 * Load should run before LoadMore. Errors are turned into an error state and an empty response
 * instead of reaching subscribers. Analytics calls mark each operation and report errors other
 * than "no data".
 */
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.Integration;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;

namespace Feature.Cases.Comments.ViewModels
{
    public class CommentsViewModelImp : CommentsViewModel, ScreenTrackable
    {
        private readonly long caseId;
        private readonly CommentsDataSource commentsDataSource;
        private readonly PropertiesDataSource casePropertiesDataSource;
        private readonly Analytics analytics;

        /// <summary>
        /// Starts false and is set once in the constructor from the integrator setting.
        /// </summary>
        private readonly BehaviorSubject<bool> canSendEmail = new BehaviorSubject<bool>(false);
        
        /// <summary>
        /// Holds (loading, error); starting at (false, null) means no load is running and no error
        /// has occurred.
        /// </summary>
        private readonly BehaviorSubject<(bool, Exception)> state = new BehaviorSubject<(bool, Exception)>((false, null));
        /// <summary>
        /// Replays the last loaded page to new subscribers; before any load the value is null, so
        /// subscribers must handle null.
        /// </summary>
        private readonly BehaviorSubject<List<CommentViewModel>> didLoadMoreObservable = new BehaviorSubject<List<CommentViewModel>>(null);
        /// <summary>
        /// Does not replay, so only subscribers present when a post finishes get the refreshed
        /// page.
        /// </summary>
        private readonly Subject<List<CommentViewModel>> didPostCommentsObservable = new Subject<List<CommentViewModel>>();

        public string TrackingName => "CaseComments";

        public IObservable<bool> CanSendEmail => canSendEmail.AsObservable();
        public IObservable<(bool loading, Exception error)> State => state.AsObservable();
        public IObservable<List<CommentViewModel>> DidLoadMore => didLoadMoreObservable.AsObservable();
        public IObservable<List<CommentViewModel>> DidPostNewComments => didPostCommentsObservable.AsObservable();

        public SingleThreadPager<CommentViewModel> Pager { get; }

        public CommentsViewModelImp(long caseId, CommentsDataSource commentsDataSource, PropertiesDataSource casePropertiesDataSource, Analytics analytics)
        {
            this.caseId = caseId;
            this.commentsDataSource = commentsDataSource;
            this.casePropertiesDataSource = casePropertiesDataSource;
            this.analytics = analytics;

            // The pager starts at page 1 because Load fetches page 0 itself; LoadMore then
            // continues from the next page.
            Pager = new SingleThreadPager<CommentViewModel>(PageParams.FromSize(1, 20));

            // CanSendCaseEmail is read through a null-conditional call, so the cast throws if the
            // integrator instance is null.
            canSendEmail.OnNext((bool)CasesIntegrator.Instance?.CanSendCaseEmail);
        }

        public IObservable<Unit> Post(string comment)
        {
            Property commentProperty = new Property
            {
                Data = comment,
                Info = PropertyInfo.FromUpdateAspect(CaseUpdateType.AddComment)
            };

            // Saves the comment as an AddComment property update, then refetches the first page so
            // the new comment shows in order with the others.
            var observable = casePropertiesDataSource.Save(caseId, commentProperty)
                .ToObservable()
                .Take(1)
                .SelectMany(async _ =>
                {
                    // The pager is reset before the refetch so later LoadMore calls start again
                    // after the new first page, instead of going on from the old position.
                    Pager.Reset();
                    var commentResponse = await commentsDataSource.GetCommentsPage(PageParams.FromSize(0, 20), caseId).ToTask();
                    // The total count from the refetch is set as the pager capacity, which
                    // includes the new comment.
                    Pager.SetCapacity(commentResponse.TotalCount);
                    didPostCommentsObservable.OnNext(commentResponse.Comments);
                    return Unit.Default;
                })
                // Remove unneeded data
                .Select(_ => Unit.Default);

            // This runs when the observable is built, before anything is subscribed or saved.
            analytics.Finish("ViewModels",
                "CommentsViewModel",
                "Post",
                new Dictionary<string, string>() { { "caseId", $"{caseId}" } });

            return observable;
        }

        public IObservable<int> Load()
        {
            analytics.Start("ViewModels",
                "CommentsViewModel",
                "Load",
                new Dictionary<string, string>() { { "caseId", $"{caseId}" } });

            // Loading is announced before the request starts; it is cleared on success below or by
            // OnException on failure.
            state.OnNext((true, null));

            // Both Catch steps call OnException, so a failed load still goes on with an empty
            // response and TotalCount 0; the Do below then sets capacity 0 and sends an empty list
            // on DidLoadMore.
            var observable = commentsDataSource.GetCommentsPage(PageParams.FromSize(0, 20), caseId)
                .Do(commentsResponse => { state.OnNext((false, null)); })
                .Catch((NoDataErrorException exception) => OnException(exception))
                .Catch((Exception exception) => OnException(exception))
                .Do(commentsResponse =>
                {
                    Pager.SetCapacity(commentsResponse.TotalCount);
                    didLoadMoreObservable.OnNext(commentsResponse.Comments);
                })
                .Select(commentsResponse => commentsResponse.TotalCount);

            // Like the Finish in Post, this runs when the observable is built, not when the load
            // completes.
            analytics.Finish("ViewModels",
                "CommentsViewModel",
                "Load",
                new Dictionary<string, string>() { { "caseId", $"{caseId}" } });

            return observable;
        }

        public void LoadMore()
        {
            // The pager passes the next page parameters; on failure OnException gives an empty
            // list, so the pager receives no items and no error reaches it.
            Pager.LoadNextPage((PageParams pageParams) => commentsDataSource.GetCommentsPage(pageParams, caseId)
                .Do(commentsResponse => { didLoadMoreObservable.OnNext(commentsResponse.Comments); })
                .Catch((Exception exception) => OnException(exception))
                .Select(commentsResponse => commentsResponse.Comments));
        }

        private IObservable<CommentsResponseViewModel> OnException(Exception exception)
        {
            // "No data" is an expected result for an empty case and is not reported to analytics;
            // every other exception is.
            if (exception is NoDataErrorException == false)
            {
                analytics.Error("ViewModels",
                   "CommentsViewModel",
                   string.Empty,
                   new Dictionary<string, string>() { { "caseId", $"{caseId}" } },
                   exception);
            }

            // The error is shown in its view form, and loading is cleared in the same update.
            state.OnNext((false, CasesIntegrator.Instance.ToExceptionForView(exception)));

            // An empty response lets the chains that call this method finish normally instead of
            // failing.
            return Observable.Return(new CommentsResponseViewModel() { Comments = new List<CommentViewModel>(), TotalCount = 0 });
        }

        public void TrackOpenEmailEvent()
        {
            analytics.SendEvent("Comments_EmailSend_Start", new Dictionary<string, string>() { { "caseId", caseId.ToString() } });
        }
    }
}
