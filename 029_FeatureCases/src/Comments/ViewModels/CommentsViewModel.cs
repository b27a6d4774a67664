/*
 * Contracts for the comment thread and the email sender, built on Rx observables instead of
 * Variable fields.
 */
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
namespace Feature.Cases.Comments.ViewModels
{
    /// <summary>
    /// The values 5 and 6 are also the numbers CaseEventType assigns to Comment and EmailSent.
    /// </summary>
    public enum CommentType
    {
        Comment = 5,
        Email = 6
    }
    public interface CommentsViewModel : ScreenTrackable
    {
        SingleThreadPager<CommentViewModel> Pager { get; }
        /// <summary>
        /// Pushes loading and error together as one tuple, so both can be read from a single
        /// emission.
        /// </summary>
        IObservable<(bool loading, Exception error)> State { get; }
        IObservable<bool> CanSendEmail { get; }
        IObservable<List<CommentViewModel>> DidLoadMore { get; }
        IObservable<List<CommentViewModel>> DidPostNewComments { get; }
        IObservable<Unit> Post(string comment);
        /// <summary>
        /// Emits an int once the load finishes; the meaning of that number lies with the
        /// implementation.
        /// </summary>
        IObservable<int> Load();
        void LoadMore();
        void TrackOpenEmailEvent();
    }
    public interface SendEmailViewModel : ScreenTrackable
    {
        IObservable<Unit> Send(string recipients, string body);
    }
}
