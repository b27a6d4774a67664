using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using PlatformSDK.Core.Extensions;

namespace Feature.CommentsStream.Filter.ViewModels.Projects
{
    /// <summary>
    /// Exposes the project list together with bulk select and deselect actions for the projects
    /// screen.
    /// </summary>
    public interface ProjectsViewModel
    { 
        /// <summary>
        /// Publisher to publish event when all projects are selected
        /// </summary>
        IObservable<bool> AllSelected { get; }

        /// <summary>
        /// Publisher to publish event when all projects are deselected
        /// </summary>
        IObservable<bool> AllDeselected { get; }

        /// <summary>
        /// Load projects and create view model for every project
        /// </summary>
        IObservable<List<ProjectViewModel>> LoadProjects(CompositeDisposable disposeBag);

        /// <summary>
        /// Select all projects
        /// </summary>
        void SelectAll();

        /// <summary>
        /// Deselect all projects
        /// </summary>
        void DeselectAll();
    }
}
