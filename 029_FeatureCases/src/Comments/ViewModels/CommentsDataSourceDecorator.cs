/*
 * Forwards comment page requests to whichever CommentsDataSource the factory supplies, so callers
 * hold one fixed object while the real implementation is chosen elsewhere.
 */
using System;
using System.Reactive.Subjects;
using PlatformSDK.Core;
using PlatformSDK.Core.Paging;

namespace Feature.Cases.Comments.ViewModels
{
    public class CommentsDataSourceDecorator : CommentsDataSource
    {
        private readonly GenericFactory<CommentsDataSource> genericFactory;

        public CommentsDataSourceDecorator(GenericFactory<CommentsDataSource> genericFactory)
        {
            this.genericFactory = genericFactory;
        }

        public IObservable<CommentsResponseViewModel> GetCommentsPage(PageParams pageParam, long caseId)
        {
            // The instance is asked for on each call and is not kept, so a later call may reach a
            // different implementation if the factory returns one.
            return genericFactory.GetInstance().GetCommentsPage(pageParam, caseId);
        }
    }
}
