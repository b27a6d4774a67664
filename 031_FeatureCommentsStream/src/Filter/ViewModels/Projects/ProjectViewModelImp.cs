/*
 * Presents one project of the draft filters: its project selection is a Variable forwarded to the
 * data source, while measure selection is written directly to the Measure objects and summarized
 * as a count label.
 */
using PlatformSDK.Core;
using System;
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Common.DataSource;
using System.Reactive.Disposables;
using Jalvenex.Core.Utils;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Feature.CommentsStream.Filter.ViewModels.Projects
{
	public class ProjectViewModelImp: ProjectViewModel
	{
		public Feature.CommentsStream.List.Serializable.DataType DataType => (Feature.CommentsStream.List.Serializable.DataType)project.ProjectType;

		public string Name => project.Name;

		public List<Measure> Measures { get; private set; }
		public bool Expanded { get; set; }
		public bool Expandable { get; set; }

		private BehaviorSubject<string> selectedMeasuresCount = new BehaviorSubject<string>("");
		public IObservable<string> SelectedMeasuresCount => selectedMeasuresCount.AsObservable();

		public string SelectedMeasures
		{
			get
			{
				if (Measures == null)
				{
					return string.Empty;
				}

				// Joins selected abbreviations, e.g. "NPS, CES"; empty when none is selected.
				var selectedMeasures = Measures.Where(m => m.Selected).Select(m => m.Abbreviation);

				return string.Join(", ", selectedMeasures);
			}
		}

		/// <summary>
		/// Lets the view tell when only one measure is still selected.
		/// </summary>
		public bool OneMeasureLeft => Measures.Count(m => m.Selected) == 1;

		public Variable<bool> Selected { get; } = new Variable<bool>(false);

		private readonly Project project;
		private readonly CommentStreamDataSource commentStreamDataSource;

		public ProjectViewModelImp(
			Project project, 
			CommentStreamDataSource commentStreamDataSource, 
			CompositeDisposable disposeBag)
		{
			this.project = project;
			this.commentStreamDataSource = commentStreamDataSource;

			Measures = project.Measures;
			Expandable = Measures.Count > 1;

			// Seeded from the project before subscribing; values pushed afterwards, including bulk
			// changes from ProjectsViewModelImp, reach ChangeProjectSelection.
			Selected.OnNext(project.Selected);
			selectedMeasuresCount.OnNext(FormatSelectedMeasuresCount());

			Selected.Subscribe(OnSelectedChanged).DisposedBy(disposeBag);
		}

		
		private void OnSelectedChanged(bool selected)
		{
			commentStreamDataSource.ChangeProjectSelection(project, selected);
		}


		public void SelectMeasureAt(int position)
		{
			// Measure changes bypass the data source: the Measure object in the draft list is
			// changed in place and the count label is emitted again.
			Measures[position].Selected = true;
			selectedMeasuresCount.OnNext(FormatSelectedMeasuresCount());
		}

		public void DeselectMeasureAt(int position)
		{
			Measures[position].Selected = false;
			selectedMeasuresCount.OnNext(FormatSelectedMeasuresCount());
		}

		private string FormatSelectedMeasuresCount()
		{
			if (Measures == null)
			{
				return string.Empty;
			}

			var totalMeasures = Measures.Count;
			var selectedMeasures = Measures.Count(m => m.Selected);

			// Two of five selected gives "(2/5)".
			return $"({selectedMeasures}/{totalMeasures})";
		}
	}
}
