/*
 * Hosts the project filter list, with select-all and deselect-all buttons. OnViewCreated resolves
 * the ProjectsViewModel and finds and styles the views. OnResume loads the projects into a fresh
 * ProjectsAdapter and keeps the two buttons and their divider in step with the AllSelected and
 * AllDeselected streams. Every subscription made on resume, including those of the row holders,
 * goes into one CompositeDisposable that OnPause clears, and OnPause also removes the button
 * handlers.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Core.Utils;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Filter.ViewModels.Projects;
using Feature.CommentsStream.Integration;

namespace Feature.CommentsStream.Droid.Filter.Projects
{
    public class ProjectsFragment : Fragment
    {
        /// <summary>
        /// Shared with the adapter and therefore with every ProjectViewHolder, so clearing it in
        /// OnPause disposes all their subscriptions at once.
        /// </summary>
        private readonly CompositeDisposable disposables = new CompositeDisposable();
        private ProjectsViewModel viewModel;
        private RecyclerView recyclerView;
        private Button btnSelectAll;
        private Button btnDeselectAll;
        private TextView dividerSelectAll;

        private CommentStreamResourceIntegrator resource => CommentStreamResourceIntegrator.Instance;

        public ProjectsFragment()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.projects_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Resolved here, so OnResume, which uses the view model, depends on a view having been
            // created first.
            viewModel = CommentStreamIntegrator.Instance.Resolve<ProjectsViewModel>(null);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.comment_stream_projects_recycler_view);
            btnSelectAll = view.FindViewById<Button>(Resource.Id.comment_stream_projects_select_all_button);
            btnDeselectAll = view.FindViewById<Button>(Resource.Id.comment_stream_projects_deselect_all_button);
            dividerSelectAll = view.FindViewById<TextView>(Resource.Id.comment_stream_projects_divider_select_all);

            var projectLayoutManager = new LinearLayoutManager(Activity, RecyclerView.Vertical, false);
            recyclerView.SetLayoutManager(projectLayoutManager);
            ((SimpleItemAnimator)recyclerView.GetItemAnimator()).SupportsChangeAnimations = false;
            btnSelectAll.Typeface = resource.Medium(Context);
            btnDeselectAll.Typeface = resource.Medium(Context);
            btnSelectAll.Text = Feature.CommentsStream.Resources.Strings.SelectAll;
            btnDeselectAll.Text = Feature.CommentsStream.Resources.Strings.DeselectAll;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Each resume reloads the projects and sets a new adapter, so the rows are rebuilt
            // every time this screen comes back.
            viewModel.LoadProjects(disposables)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(projects =>
            {
                var adapter = new ProjectsAdapter(projects, disposables);
                recyclerView.SetAdapter(adapter);
            }).DisposedBy(disposables);

            viewModel.AllSelected
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(allSelected =>
                {
                    btnSelectAll.Visibility = allSelected ? ViewStates.Gone : ViewStates.Visible;
                    UpdateDividerVisibility();
                })
                .DisposedBy(disposables);

            viewModel.AllDeselected
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(allDeselected =>
                {
                    btnDeselectAll.Visibility = allDeselected ? ViewStates.Gone : ViewStates.Visible;
                    UpdateDividerVisibility();
                })
                .DisposedBy(disposables);

            btnSelectAll.Click += OnSelectAll;
            btnDeselectAll.Click += OnDeselectAll;
        }

        /// <summary>
        /// The divider sits between the two buttons, so it shows only when both are visible. When
        /// all projects are selected, the select-all button is gone and the divider goes with it.
        /// </summary>
        private void UpdateDividerVisibility()
        {
            dividerSelectAll.Visibility = (btnSelectAll.Visibility == ViewStates.Visible && btnDeselectAll.Visibility == ViewStates.Visible)
                ? ViewStates.Visible
                : ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
            btnSelectAll.Click -= OnSelectAll;
            btnDeselectAll.Click -= OnDeselectAll;
            // Clear rather than Dispose, so the same bag can take new subscriptions on the next
            // OnResume.
            disposables.Clear();
        }

        private void OnSelectAll(object sender, EventArgs e)
        {
            // The button visibilities update through the AllSelected and AllDeselected
            // subscriptions, not here.
            viewModel.SelectAll();
        }

        private void OnDeselectAll(object sender, EventArgs e)
        {
            viewModel.DeselectAll();
        }
    }
}
