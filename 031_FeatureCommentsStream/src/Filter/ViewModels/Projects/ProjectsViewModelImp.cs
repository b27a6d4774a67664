/*
 * Builds the project rows from the draft filters and keeps two flags saying whether all or none of
 * them are selected; SelectAll and DeselectAll push a value into each row's Selected Variable.
 */
using System;
using PlatformSDK.Core;
using System.Collections.Generic;
using Feature.CommentsStream.Filter.Serializable;
using System.Reactive.Disposables;
using Feature.CommentsStream.Common.DataSource;
using System.Reactive.Linq;
using Jalvenex.Core.Utils;
using System.Linq;

namespace Feature.CommentsStream.Filter.ViewModels.Projects
{
	public class ProjectsViewModelImp: ProjectsViewModel
	{
		public IObservable<bool> AllSelected => allSelected;
		public IObservable<bool> AllDeselected => allDeselected;

		private Variable<bool> allSelected = new Variable<bool>(false);
		private Variable<bool> allDeselected = new Variable<bool>(false);

		private readonly CommentStreamDataSource commentStreamDataSource;

		private List<ProjectViewModel> projectViewModels;
		
		public ProjectsViewModelImp(CommentStreamDataSource commentStreamDataSource)
		{
			this.commentStreamDataSource = commentStreamDataSource;
		}
		
		public IObservable<List<ProjectViewModel>> LoadProjects(CompositeDisposable disposeBag)
		{
			// The row list is built and stored when LoadProjects is called, so SelectAll and
			// DeselectAll need LoadProjects to have run first; the Do step subscribes to each row
			// only when the observable is subscribed.
			return Observable.Return(projectViewModels = commentStreamDataSource.DraftFilters.Projects
				.Select(p => (ProjectViewModel)new ProjectViewModelImp(p, commentStreamDataSource, disposeBag))
				.ToList()
			).Do(projects =>
			{
				projects.ForEach(vm => {
					vm.Selected.Subscribe(OnSomeProjectSelectedChanged).DisposedBy(disposeBag);
				});
			});
		}

		/// <summary>
		/// The argument is ignored; both flags are recomputed from all rows.
		/// </summary>
		public void OnSomeProjectSelectedChanged(bool selected)
		{
			allSelected.OnNextIfChanged(projectViewModels.All(s => s.Selected.Value));
			allDeselected.OnNextIfChanged(projectViewModels.All(s => !s.Selected.Value));
		}

		public void SelectAll()
		{
			BulkChangeSelection(true);
		}

		public void DeselectAll()
		{
			BulkChangeSelection(false);
		}

		private void BulkChangeSelection(bool selected)
		{
			projectViewModels.ForEach(vm =>
			{
				// Each push also reaches the row's own subscription, which updates the data
				// source.
				vm.Selected.OnNextIfChanged(selected);
			});
		}
	}
}
