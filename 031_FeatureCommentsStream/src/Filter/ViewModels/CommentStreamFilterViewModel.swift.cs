using System;
using PlatformSDK.Core.Interfaces;

namespace Feature.CommentsStream.Filter.ViewModels
{
    /// <summary>
    /// ViewModel protocol used for communication with <see cref="CommentStreamFilterViewController"/>
    /// </summary>
    public interface CommentStreamFilterViewModel : ScreenTrackable
    {
        /// <summary>
        /// Title of projects 
        /// </summary>
        string ProjectsName { get; }

        /// <summary>
        /// Formatted number of selected projects
        /// </summary>
        IObservable<string> ProjectsCountFormatted { get; }

        /// <summary>
        /// Name of selected projects and measures
        /// </summary>
        IObservable<string> ProjectsSelected { get; }

        /// <summary>
        /// Title of channels
        /// </summary>
        string ChannelsName { get; }

        /// <summary>
        /// Formatted number of selected channels
        /// </summary>
        IObservable<string> ChannelsCountFormatted { get; }

        /// <summary>
        /// Name of selected channels
        /// </summary>
        IObservable<string> ChannelsSelected { get; }
            
        /// <summary>
        /// Determines whether draft filters were changed from default value
        /// </summary>
        IObservable<bool> DraftFiltersHaveChanges { get; }

        /// <summary>
        /// Determines whether filter values can be reset to default values
        /// </summary>
        IObservable<bool> FiltersCanBeResetToDefault { get; }

        /// <summary>
        /// Title of apply filters action
        /// </summary>
        string ApplyFiltersTitle { get; }

        /// <summary>
        /// Load the view model, setup needed publishers & actions
        /// </summary>
        void Load();

        /// <summary>
        /// Save draft filters selection
        /// </summary>
        void ApplyFilters();

        /// <summary>
        /// Reset filters selection to default values
        /// </summary>
        void ResetFiltersToDefault();

        /// <summary>
        /// Undo changes in draft filters
        /// </summary>
        void OnClosed();
    }
}
