using System;
using System.Collections.Generic;
using System.Reactive;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Permissions;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Refactor;

namespace Feature.CommentsStream.List.ViewModels
{
    /// <summary>
    /// ViewModel protocol used for communication with <see cref="CommentStreamContainerViewController"/>
    /// </summary>
    public interface CommentStreamContainerViewModel : ScreenTrackable
    {
        /// <summary>
        /// Get & set selected tab, when setting also update presented screen of comment stream
        /// </summary>
        int SelectedTab { get; set; }

        /// <summary>
        /// Determines whether filtering is available, eg. user has more then one measure of one project
        /// </summary>
        IObservable<bool> FilterAvailable { get; }

        /// <summary>
        /// Determines whether filter configuration is different from default
        /// </summary>
        IObservable<bool> FilterApplied { get; }

        /// <summary>
        /// Publisher to publish events when filters did change
        /// </summary>
        IObservable<Unit> FilterDidChange { get; }

        /// <summary>
        /// Publisher to publish events when refresh is requested
        /// </summary>
        IObservable<SentimentTab> RefreshRequested { get; }

        /// <summary>
        /// List of comment stream screen models
        /// </summary>
        List<CommentStreamViewModel> CommentStreamLists { get; }
    }

    /// <summary>
    /// ViewModel protocol used for communication with <see cref="CommentStreamViewController"/> along with <see cref="CommentStreamContainerViewModel"/>
    /// </summary>
    public interface CommentStreamViewModel
    {
        /// <summary>
        /// Sentiment tab
        /// </summary>
        SentimentTab Sentiment { get; }

        /// <summary>
        /// Number of feedback records requested
        /// </summary>
        int RequestedItems { get; }

        /// <summary>
        /// Publisher to publish events when state change
        /// </summary>
        IObservable<(bool LoadingState, Exception Error)> State { get; }

        /// <summary>
        /// Publisher to publish events when refresh is requested
        /// </summary>
        IObservable<SentimentTab> ForceRefreshed { get; }

        /// <summary>
        /// Publisher to publish events when connection changes
        /// </summary>
        IObservable<ConnectionState> Connection { get; }

        /// <summary>
        /// Load feedback task
        /// </summary>
        IObservable<CustomerFeedbackResponseViewModel> Load(bool force = false);

        /// <summary>
        /// Load next page of feedback task
        /// </summary>
        IObservable<CustomerFeedbackResponseViewModel> LoadMore();
    }
}
