/*
 * Loads one page of a case's comments from the comments service and turns each raw comment into a
 * CommentViewModel for display. The current user is read once and paired with the service
 * response, so each comment can be marked as written by that user. A null response becomes an
 * InvalidOperationException and an empty page becomes a NoDataErrorException, and both reach
 * subscribers as errors. Nothing is fetched until the returned observable is subscribed.
 */
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Paging;
using System;
using System.Linq;
using System.Reactive.Linq;
using Feature.Cases.Comments.Serializable;
using Feature.Cases.Comments.Services;
using Feature.Cases.Integration;

namespace Feature.Cases.Comments.ViewModels
{
    using User = Feature.Cases.Comments.Serializable.User;
    public class CommentsDataSourceImp : CommentsDataSource
    {
        private readonly CaseCommentsService caseCommentsService;
        private readonly IObservable<User> currentUserObservable;

        public CommentsDataSourceImp(CaseCommentsService caseCommentsService, IObservable<User> userObservable)
        {
            this.caseCommentsService = caseCommentsService;
            // Only the first user value is kept, so Zip below gets exactly one user and the
            // resulting sequence completes after one page.
            this.currentUserObservable = userObservable.Take(1);
        }

        public IObservable<CommentsResponseViewModel> GetCommentsPage(PageParams pageParam, long caseId)
        {
            var serviceObservable = Observable.FromAsync(async () =>
            {
                CommentsResponse commentsResponse = await caseCommentsService.GetCommentsAsync(caseId, pageParam.PageNumber, pageParam.PageSize);

                if (commentsResponse == null)
                {
                    throw new InvalidOperationException("Comments could not be loaded.");
                }

                // An empty page is reported as an error rather than as an empty list, so callers
                // can tell "no comments" apart from a normal result.
                if (commentsResponse.Comments.Length == 0)
                {
                    throw new NoDataErrorException(Strings.PlatformNoData);
                }

                return commentsResponse;
            });

            // Zip waits for both the first user and the service result, then builds the view model
            // from the pair.
            return currentUserObservable.Zip(serviceObservable, (User currentUser, CommentsResponse commentsResponse) =>
            {
                var comments = commentsResponse.Comments.Select(comment =>
                {
                    var fromCurrentUser = currentUser.Id == comment.User.Id;
                    // Recipients come from the event detail named "mailToAddresses"; with no
                    // details or no such field the result is an empty string.
                    var recipients = comment.EventDetails?.FirstOrDefault(detail =>
                        detail.FieldName == "mailToAddresses")?.NewValue ?? "";

                    return new CommentViewModel()
                    {
                        CommentText = comment.CommentText?.FromRichTextToPlainText(),
                        Type = (CommentType)comment.EventType.EventTypeId,
                        FromCurrentUser = fromCurrentUser,
                        Author = fromCurrentUser ? Strings.Me : comment.User.DisplayName,
                        AuthorInitials = comment.User.DisplayName.GetInitials(),
                        Recipients = recipients,
                        CreationTime = CasesIntegrator.Instance.ToRelativeString(comment.Created.ToLocalTime().DateTime)?.ToLower()
                    };
                }).ToList();

                // TotalCount is a count across all pages, not the length of this page's list.
                return new CommentsResponseViewModel()
                {
                    TotalCount = (int)commentsResponse.TotalCount,
                    Comments = comments
                };
            });
        }
    }
}
