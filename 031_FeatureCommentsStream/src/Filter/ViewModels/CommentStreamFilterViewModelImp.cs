/*
 * Drives the filter summary screen from the data source's draft filters: Load turns them into
 * count labels, selection summaries and two flags pushed through Variables. Applying saves the
 * draft, resetting restores defaults, and each then calls Load again so the labels match; closing
 * discards the draft.
 */
using System;
using PlatformSDK.Core;
using System.Collections.Generic;
using System.Linq;
using Feature.CommentsStream.Filter.ViewModels;
using System.Reactive.Linq;
using Feature.CommentsStream.Common.DataSource;
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Resources;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Interfaces;

namespace Feature.CommentsStream.Filter.ViewModels
{
	public class CommentStreamFilterViewModelImp: CommentStreamFilterViewModel, ScreenTrackable
	{
		private readonly CommentStreamDataSource commentStreamDataSource;

		public string TrackingName => "CommentStreamFilter";

		public string ProjectsName => Strings.ProjectsTitle;

		public string ChannelsName => Strings.TypesTitle;

		public string ApplyFiltersTitle => Strings.ApplyFiltersTitle;

		private readonly Variable<string> projectsCountFormatted = new Variable<string>("");
		public IObservable<string> ProjectsCountFormatted => projectsCountFormatted;

		private readonly Variable<string> projectsSelected = new Variable<string>("");
		public IObservable<string> ProjectsSelected => projectsSelected;

		private readonly Variable<string> channelsCountFormatted = new Variable<string>("");
		public IObservable<string> ChannelsCountFormatted => channelsCountFormatted;

		private readonly Variable<string> channelsSelected = new Variable<string>("");
		public IObservable<string> ChannelsSelected => channelsSelected;

		public IObservable<bool> DraftFiltersHaveChanges => draftFiltersHaveChanges;
		private readonly Variable<bool> draftFiltersHaveChanges = new Variable<bool>(false);

		public IObservable<bool> FiltersCanBeResetToDefault => filtersCanBeResetToDefault;
		private readonly Variable<bool> filtersCanBeResetToDefault = new Variable<bool>(false);

		public CommentStreamFilterViewModelImp(CommentStreamDataSource commentStreamDataSource)
		{
			this.commentStreamDataSource = commentStreamDataSource;
		}

		public void Load()
		{
			// Labels are derived from the draft, not from the saved filters.
			OnDraftFilterUpdated(commentStreamDataSource.DraftFilters);
			// The changes flag is refreshed only here, so it reflects the draft as of the last
			// Load, Apply or Reset.
			draftFiltersHaveChanges.OnNext(commentStreamDataSource.DraftFiltersHaveChanges);
		}

		public void ApplyFilters()
		{
			commentStreamDataSource.SaveDraftFilters();
			Load();
		}

		public void ResetFiltersToDefault()
		{
			commentStreamDataSource.ResetFiltersToDefault();
			Load();
		}

		public void OnClosed()
		{
			// Discards unsaved draft edits; it does not reload the labels.
			commentStreamDataSource.ResetDraftFilters();
		}

		private void OnDraftFilterUpdated(FiltersConfiguration filters)
		{
			projectsCountFormatted.OnNext(FormatCount(filters.Projects.Count));
			projectsSelected.OnNext(FormatSelectedProjects(filters.Projects));

			channelsCountFormatted.OnNext(FormatCount(filters.Channels.Count));
			channelsSelected.OnNext(FormatSelectedChannels(filters.Channels));

			// Reset is offered whenever anything, including a single measure, is deselected.
			filtersCanBeResetToDefault.OnNext(!AllFiltersSelected(filters));
		}

		private bool AllFiltersSelected(FiltersConfiguration filters)
		{
			// A project counts as fully selected only if it and all its measures are selected;
			// with empty lists All returns true, so nothing is resettable.
			var allMeasuresSelected = filters.Projects.All(p => p.Selected && p.Measures.All(m => m.Selected));

			if (allMeasuresSelected)
			{
				return filters.Channels.All(c => c.Selected);
			}

			return false;
		}

		private string FormatCount(int count)
		{
			// A count of 12 becomes "(12)".
			return $"({count})";
		}


		/// <summary>
		/// Order matters: one selected item shows its name even if it is the only item, because
		/// that check comes before the all-selected one. For 5 projects with 3 selected the result
		/// is "3 " followed by ProjectsTitle.
		/// </summary>
		private string FormatSelectedProjects(IList<Project> projects)
		{
			var selectedProjects = projects.Where(s => s.Selected).ToList();

			if (selectedProjects.Count == 0)
			{
				return Strings.No + " " + Strings.ProjectsTitle;
			}

			if (selectedProjects.Count == 1)
			{
				return selectedProjects.First().Name;
			}

			if (selectedProjects.Count == projects.Count)
			{
				return Strings.All + " " + Strings.ProjectsTitle;
			}

			return $"{selectedProjects.Count} {Strings.ProjectsTitle}";
		}

		/// <summary>
		/// Same rules as for projects, using TypesTitle: none, a single name, all, or the count.
		/// </summary>
		private string FormatSelectedChannels(IList<Channel> channels)
		{
			var selectedTypes = channels.Where(s => s.Selected).ToList();

			if (selectedTypes.Count == 0)
			{
				return Strings.No + " " + Strings.TypesTitle;
			}

			if (selectedTypes.Count == 1)
			{
				return selectedTypes.First().Name;
			}

			if (channels.Count == selectedTypes.Count)
			{
				return Strings.All + " " + Strings.TypesTitle;
			}

			return $"{selectedTypes.Count} {Strings.TypesTitle}";
		}
	}
}
