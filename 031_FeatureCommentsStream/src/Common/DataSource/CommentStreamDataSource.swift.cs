using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Filter.Services;
using Feature.CommentsStream.List.Services;
using PlatformSDK.Core.Persistence;
using Project = Feature.CommentsStream.Filter.Serializable.Project;

namespace Feature.CommentsStream.Common.DataSource
{
    /// <summary>
    /// Comment stream data source protocol
    /// </summary>
    public interface CommentStreamDataSource
    {
        /// <summary>
        /// Page size for feedback records
        /// </summary>
        public const int FeedbackPageSize = 20;

        /// <summary>
        /// Load filter task
        /// </summary>
        Task<FiltersConfiguration> LoadFiltersAsync();

        /// <summary>
        /// Saved filter configuration
        /// </summary>
        FiltersConfiguration SavedFilters { get; }

        /// <summary>
        /// Draft filter configuration
        /// </summary>
        FiltersConfiguration DraftFilters { get; }

        /// <summary>
        /// Publisher to notify when filters did change
        /// </summary>
        IObservable<Unit> FilterDidChange { get; }

        /// <summary>
        /// Determines whether filters are applied
        /// </summary>
        bool FiltersApplied { get; }

        /// <summary>
        /// Determines whether draft filters differ from saved filters
        /// </summary>
        bool DraftFiltersHaveChanges { get; }

        /// <summary>
        /// Save draft filters as new filter configuration
        /// </summary>
        void SaveDraftFilters();

        /// <summary>
        /// Reset changes in draft filters
        /// </summary>
        void ResetDraftFilters();

        /// <summary>
        /// Reset filters to default filter configuration
        /// </summary>
        void ResetFiltersToDefault();

        /// <summary>
        /// Change channel selection
        /// </summary>
        /// <param name="channel">Channel to change</param>
        /// <param name="selected">New selected value</param>
        void ChangeChannelSelection(Channel channel, bool selected);

        /// <summary>
        /// Change project selection
        /// </summary>
        /// <param name="project">Project to change</param>
        /// <param name="selected">New selected value</param>
        void ChangeProjectSelection(Project project, bool selected);

        /// <summary>
        /// Load page of feedback records for certain sentiment tab
        /// <param name="sentiment">Sentiment tab</param>
        /// <param name="lastRecordId">Last loaded record id</param>
        /// </summary>
        IObservable<CustomerFeedbackResponseViewModel> GetFeedbackPage(SentimentTab sentiment, long? lastRecordId = null);
    }

    /// <summary>
    /// Data source implementation for Comment stream section
    /// </summary>
    public class CommentStreamDataSourceImp : CommentStreamDataSource
    {
        /// <summary>
        /// Last filter configuration update publisher
        /// </summary>
        public IObservable<Unit> FilterDidChange => filterDidChange.AsObservable();
        /// <summary>
        /// Emits only from SaveDraftFilters; loading or merging server filters never raises it, so
        /// subscribers react to applied user edits only.
        /// </summary>
        private Subject<Unit> filterDidChange = new Subject<Unit>();

        private readonly FilterService filterService;
        private readonly CustomerFeedbackService customerFeedbackService;
        private readonly RealmWrapper realmWrapper;
        /// <summary>
        /// Guards the Realm read and write of the saved filters so a reader never sees a
        /// half-written single instance.
        /// </summary>
        private object filtersLock = new object();

        /// <summary>
        /// Filter wrap around <see cref="FiltersConfigurationRealm"/>
        /// </summary>
        public FiltersConfiguration SavedFilters
        {
            get
            {
                lock (filtersLock)
                {
                    // Null until a configuration has been saved once; ToModel builds a fresh
                    // object, so callers may edit the result without touching storage.
                    return realmWrapper.GetSingleInstance<FiltersConfigurationRealm>()?.ToModel();
                }
            }
            private set
            {
                lock (filtersLock)
                {
                    var realmObj = FiltersConfigurationRealm.FromModel(value);
                    // Writing saved filters also replaces the draft with a fresh read, so the
                    // draft never outlives a save.
                    realmWrapper.SaveSingleInstance(realmObj, (it, id) => it.RealmId = id);
                    DraftFilters = SavedFilters;
                }
            }
        }

        /// <summary>
        /// Filter configuration draft, with changes that are made but not applied
        /// </summary>
        public FiltersConfiguration DraftFilters { get; private set; }

        /// <summary>
        /// Create new CommentStreamDataSourceImp
        /// </summary>
        public CommentStreamDataSourceImp(FilterService filterService, CustomerFeedbackService customerFeedbackService, RealmWrapper realmWrapper)
        {
            this.filterService = filterService;
            this.customerFeedbackService = customerFeedbackService;
            this.realmWrapper = realmWrapper;
        }

        /// <summary>
        /// Load filters task
        /// </summary>
        public async Task<FiltersConfiguration> LoadFiltersAsync()
        {
            // Merging must run before the draft is taken, so the draft starts from server filters
            // carrying over the user's old selections.
            MergeNewFilters(await filterService.GetFilterConfigurationAsync());
            DraftFilters = SavedFilters;
            return SavedFilters;
        }

        /// <summary>
        /// Merge new filters configuration with last saved filters
        /// </summary>
        /// <param name="newFilters">New filter configuration</param>
        private void MergeNewFilters(FiltersConfiguration newFilters)
        {
            // Read once before saving, because the SavedFilters setter overwrites the stored copy
            // that the merge copies selections from.
            var oldFilters = SavedFilters;

            // Merge new projects with old
            newFilters?.Projects?.ForEach(newProject =>
            {
                // Matches by Id, so a project new on the server keeps the server's Selected value
                // and one that disappeared is dropped.
                var oldProject = oldFilters?.Projects?.FirstOrDefault(p => p.Id == newProject.Id);
                if (oldProject != null)
                {
                    newProject.Selected = oldProject.Selected;
                    newProject.Measures.ForEach(measure =>
                    {
                        // A measure missing from the old project keeps the server value, e.g. a
                        // newly added measure is not forced off.
                        measure.Selected = oldProject.Measures?.FirstOrDefault(m => m.Id == measure.Id)?.Selected ??
                                           measure.Selected;
                    });
                }
            });

            // Merge new channels with old
            newFilters?.Channels?.ForEach(channel =>
                channel.Selected = oldFilters?.Channels?.FirstOrDefault(c => c.Id == channel.Id)?.Selected ??
                                   channel.Selected);

            // Save new filter configuration
            SavedFilters = newFilters;
        }

        /// <summary>
        /// Save draft filters as new filter configuration
        /// </summary>
        public void SaveDraftFilters()
        {
            // The draft is stored and then re-read, so after this call DraftFilters is a new
            // object, not the one the screen was editing.
            SavedFilters = DraftFilters;
            filterDidChange.OnNext(Unit.Default);
        }

        /// <summary>
        /// Reset changes in draft filters
        /// </summary>
        public void ResetDraftFilters()
        {
            // Re-reading storage discards every in-place edit made to the draft since the last
            // save.
            DraftFilters = SavedFilters;
        }

        /// <summary>
        /// Reset filters to default filter configuration
        /// </summary>
        public void ResetFiltersToDefault()
        {
            // Marks everything selected in the draft only; nothing is stored until
            // SaveDraftFilters runs.
            DraftFilters.Projects.ForEach(p =>
            {
                p.Selected = true;
                p.Measures.ForEach(m => m.Selected = true);
            });
            DraftFilters.Channels.ForEach(c => c.Selected = true);
        }

        /// <summary>
        /// Determines whether draft filters differ from saved filters
        /// </summary>
        public bool DraftFiltersHaveChanges
        {
            get
            {
                var saved = SavedFilters;
                // Compares by position, so this assumes draft and saved lists have the same order
                // and length, which holds while both come from the same stored configuration.
                var hasProject = saved.Projects.Where((p, i) => 
                {
                    var draftProject = DraftFilters.Projects[i];
                    return draftProject.Selected != p.Selected || p.Measures.Where((m, j) => draftProject.Measures[j].Selected != m.Selected).Any();
                }).Any();
                var hasChannel = saved.Channels.Where((c, i) => DraftFilters.Channels[i].Selected != c.Selected).Any();
                return hasProject || hasChannel;
            }
        }

        /// <summary>
        /// Determines whether filters are applied
        /// </summary>
        public bool FiltersApplied
        {
            get
            {
                var filters = SavedFilters;
                var hasProject = filters != null &&
                                 filters.Projects.All(p => p.Selected && p.Measures.All(m => m.Selected));
                var hasChannel = filters != null && filters.Channels.All(c => c.Selected);
                // True when anything is deselected; a null configuration counts as filtered.
                return !(hasProject && hasChannel);
            }
        }
        
        /// <summary>
        /// Change channel selection and update dependant projects selection
        /// </summary>
        /// <param name="channel">Channel to change</param>
        /// <param name="selected">New channel selected state</param>
        public void ChangeChannelSelection(Channel channel, bool selected)
        {
            // The channel passed in is expected to belong to DraftFilters, since only the draft's
            // projects are updated to match it.
            channel.Selected = selected;
            DraftFilters.Projects.ForEach(p =>
            {
                // A channel and a project are linked when ChannelType equals ProjectType.
                if (p.ProjectType == channel.ChannelType)
                {
                    p.Selected = channel.Selected;
                }
            });
        }

        /// <summary>
        /// Change project selection and update dependant channel selection
        /// </summary>
        /// <param name="project">Project to change</param>
        /// <param name="selected">New project selected state</param>
        public void ChangeProjectSelection(Project project, bool selected)
        {
            project.Selected = selected;
            // The channel stays selected while at least one project of its type is still selected,
            // and is cleared once the last one is.
            var hasProject = DraftFilters.Projects.Any(p => p.ProjectType == project.ProjectType && p.Selected);
            var channel = DraftFilters.Channels.FirstOrDefault(c => c.ChannelType == project.ProjectType);
            if (channel != null)
            {
                channel.Selected = hasProject;
            }
        }

        /// <summary>
        /// Load filters, then get records chunk of certain sentiment and id
        /// </summary>
        public IObservable<CustomerFeedbackResponseViewModel> GetFeedbackPage(SentimentTab sentiment, long? lastRecordId = null)
        {
            // Filters are reloaded from the server on every page request, so each page uses the
            // latest merged configuration.
            return Observable.FromAsync(async () =>
            {
                var configuration = await LoadFiltersAsync();
                var feedback = await customerFeedbackService.GetCustomerFeedbackAsync(sentiment, configuration,
                                                                                  CommentStreamDataSource.FeedbackPageSize, lastRecordId);
                // A null response becomes an empty list with HasNext left false, so paging stops
                // instead of failing.
                if (feedback == null)
                {
                    return new CustomerFeedbackResponseViewModel
                    {
                        Feedback = new List<CustomerFeedbackViewModel>()
                    };
                }
                return new CustomerFeedbackResponseViewModel
                {
                    NextPageRecordsCount = feedback.NextPageRecordsCount,
                    HasNext = feedback.HasNext,
                    Feedback = feedback.Records
                               .Select(f => new CustomerFeedbackViewModel
                               {
                                   ResponseId = f.RecordId,
                                   Essay = f.Essay.Value,
                                   Score = f.Measure.Score,
                                   Sentiment = SentimentParser.From(f.Measure.Range),
                                   DataType = (DataType) f.Project.ProjectType,
                                   ProjectName = f.Project.Name,
                                   Timestamp = CommentStreamIntegrator.Instance.ToRelativeString(f.ModifiedDate.ToLocalTime().DateTime),
                                   MeasureAbbreviation = f.Measure.Abbreviation
                               }).ToList()
                };
            });
        }
    }
}
