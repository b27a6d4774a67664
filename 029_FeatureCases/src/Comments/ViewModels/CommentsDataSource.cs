/*
 * Contract that yields one page of a case's comments as an observable.
 */
using Feature.Cases.Comments.Serializable;
using PlatformSDK.Core.Paging;
using System;
namespace Feature.Cases.Comments.ViewModels
{
    public interface CommentsDataSource
    {
        IObservable<CommentsResponseViewModel> GetCommentsPage(PageParams pageParam, long caseId);
    }
}
