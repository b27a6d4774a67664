/*
 * Holds the RecyclerView pieces for the project filter screen: an adapter and holder that show
 * measures as abbreviation chips and report taps by position, a decoration that spaces those
 * chips, and an adapter that binds project rows. CoreMeasureViewHolder invokes the callback first
 * and then redraws from measure.Selected, so the callback is expected to update that flag
 * synchronously. ProjectsAdapter hands its CompositeDisposable and its own click handler to every
 * ProjectViewHolder it creates, and it toggles expansion on the shared project models.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Feature.CommentsStream.Filter.Serializable;
using Feature.CommentsStream.Filter.ViewModels.Projects;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace Feature.CommentsStream.Droid.Filter.Projects
{
    public class CoreMeasuresAdapter : Adapter
    {
        /// <summary>
        /// Held by reference, so selection changes made by the click callback show up on the next
        /// bind.
        /// </summary>
        private readonly List<Measure> measures;
        private readonly System.Action<int> onMeasureClicked;

        public override int ItemCount => measures.Count;

        public CoreMeasuresAdapter(List<Measure> measures, System.Action<int> onMeasureClicked)
        {
            this.measures = measures;
            this.onMeasureClicked = onMeasureClicked;
        }

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            (holder as CoreMeasureViewHolder)?.Setup(measures[position]);
        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.core_measure_item, parent, false);

            return new CoreMeasureViewHolder(view, onMeasureClicked);
        }
    }

    public class CoreMeasureItemDecoration : ItemDecoration
    {
        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
        {
            // Converts 10dp to pixels for the current screen density on every call; for example,
            // at density 3.0 this gives 30px.
            int spacingPx = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10f, parent.Context.Resources.DisplayMetrics);

            // Only the right and bottom edges are padded, so each chip is separated from the ones
            // after it and no space is added on the left or top.
            outRect.Right = spacingPx;
            outRect.Bottom = spacingPx;
        }
    }

    public class CoreMeasureViewHolder : ViewHolder
    {
        private Measure measure;
        private readonly System.Action<int> onClick;

        public TextView TextView { get; private set; }
        public LinearLayout RootView { get; private set; }


        public CoreMeasureViewHolder(View itemView, System.Action<int> onClick) : base(itemView)
        {
            this.onClick = onClick;

            TextView = itemView.FindViewById<TextView>(Resource.Id.core_measure_text_view);
            RootView = itemView.FindViewById<LinearLayout>(Resource.Id.core_measure_root_view);

            itemView.Click += OnClick;
        }

        private void OnClick(object sender, System.EventArgs e)
        {
            // AdapterPosition gives the holder's current index in the adapter, which the callback
            // uses to find the measure; the redraw happens afterwards so that it shows the flag as
            // the callback left it.
            onClick?.Invoke(AdapterPosition);
            SetAppearance(measure.Selected);
        }

        public void Setup(Measure measure)
        {
            this.measure = measure;
            SetAppearance(measure.Selected);
            TextView.Text = measure.Abbreviation;
        }

        private void SetAppearance(bool selected)
        {
            // A selected chip gets the darker text color and the selected background; both are
            // applied on every bind and every tap.
            var colorState = ContextCompat.GetColorStateList(RootView.Context, selected ? Resource.Color.charcoal_dark : Resource.Color.charcoal);
            TextView.SetTextColor(colorState);

            var backgroundResource = selected ? Resource.Drawable.core_measure_selected_background : Resource.Drawable.core_measure_unselected_background;
            RootView.Background = ContextCompat.GetDrawable(RootView.Context, backgroundResource);
        }
    }

    public class ProjectsAdapter : Adapter
    {
        private readonly List<ProjectViewModel> projects;
        /// <summary>
        /// One bag is shared by every holder this adapter creates; disposing it is left to the
        /// owner who passed it in.
        /// </summary>
        private readonly CompositeDisposable disposeBag;

        public ProjectsAdapter(List<ProjectViewModel> projects, CompositeDisposable disposeBag)
        {
            this.projects = projects;
            this.disposeBag = disposeBag;
        }

        public override int ItemCount => projects.Count;

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            (holder as ProjectViewHolder)?.Setup(projects[position]);
        }

        private void OnProjectClick(int position)
        {
            var project = projects[position];
            // Only a project that can expand and is selected toggles. For example, an expandable
            // project with Selected.Value true and Expanded false becomes expanded, and
            // NotifyItemChanged rebinds just that row.
            if (project.Expandable && project.Selected.Value)
            {
                project.Expanded = !project.Expanded;
                NotifyItemChanged(position);
            }
        }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.project_item, parent, false);

            return new ProjectViewHolder(view, disposeBag, OnProjectClick);
        }
    }
}
