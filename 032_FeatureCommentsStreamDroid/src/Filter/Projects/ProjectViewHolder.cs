/*
 * Binds one project row in the project filter list: a title, the project type, a selection switch,
 * an expandable grid of core measures, and a live count. The constructor finds the views and wires
 * the switch and row click once. Setup then binds a ProjectViewModel and subscribes to its
 * Selected and SelectedMeasuresCount streams on the main scheduler. The switch pushes its state
 * into Selected, and Selected in turn drives ChangeSelection, which dims or restores the row and
 * collapses it on deselection. Row and chevron taps are throttled and reported to the onClick
 * callback by adapter position.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Com.Google.Android.Flexbox;
using Jalvenex.Core.Utils;
using Jalvenex.Core.Utils.ColorUtility;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Filter.ViewModels.Projects;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.Resources;

namespace Feature.CommentsStream.Droid.Filter.Projects
{
    public class ProjectViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Minimum gap in milliseconds between two reported taps. For example, taps at 1000 and
        /// 1300 ms report once, and a tap at 1600 ms reports again since 1600 - 1000 = 600 &gt;
        /// 500.
        /// </summary>
        public const int THROTTLE_ON_CLICK_MILLISECONDS = 500;

        private readonly TextView lblTitle;
        private readonly TextView coreMeasuresLabelTextView;
        private readonly TextView coreMeasuresCountTextView;
        private readonly TextView availableMeasuresTextView;
        private readonly TextView projectTypeTextView;
        private readonly SwitchCompat switchSelected;
        private readonly View availableMeasuresLabelsContainer;
        private readonly ImageView chevron;
        private readonly ImageView projectTypeImageView;
        private readonly RecyclerView recyclerView;
        private readonly RelativeLayout recyclerViewContainer;
        private readonly CompositeDisposable disposeBag;
        private readonly Action<int> onClick;
        /// <summary>
        /// Tick time of the last reported tap; starting at 0 lets the first tap through.
        /// </summary>
        private long throttleOnClick;
        private ProjectViewModel project;
        /// <summary>
        /// Kept apart from the bag so the next Setup can dispose the previous subscription, and the
        /// holder stops reacting to a project it no longer shows.
        /// </summary>
        private IDisposable selectedSubscription;
        private IDisposable selectedMeasuresCountSubscription;

        /// <summary>
        /// The bag is shared with the fragment, so subscriptions made in Setup are disposed when
        /// the fragment pauses, and also when this row is bound again.
        /// </summary>
        public ProjectViewHolder(View itemView, CompositeDisposable disposeBag, Action<int> onClick) : base(itemView)
        {
            this.disposeBag = disposeBag;
            this.onClick = onClick;
            this.lblTitle = itemView.FindViewById<TextView>(Resource.Id.comment_stream_project_title_text_view);
            this.coreMeasuresLabelTextView = itemView.FindViewById<TextView>(Resource.Id.core_measures_label_text_view);
            this.coreMeasuresCountTextView = itemView.FindViewById<TextView>(Resource.Id.core_measures_count_text_view);
            this.availableMeasuresTextView = itemView.FindViewById<TextView>(Resource.Id.available_measures_text_view);
            this.switchSelected = itemView.FindViewById<SwitchCompat>(Resource.Id.comment_stream_project_selected_switch);
            this.availableMeasuresLabelsContainer = itemView.FindViewById<View>(Resource.Id.available_measures_labels_container);
            this.chevron = itemView.FindViewById<ImageView>(Resource.Id.chevron);
            this.recyclerView = itemView.FindViewById<RecyclerView>(Resource.Id.core_measures_recycler_view);
            this.recyclerViewContainer = itemView.FindViewById<RelativeLayout>(Resource.Id.core_measures_recycler_view_container);
            this.projectTypeTextView = itemView.FindViewById<TextView>(Resource.Id.project_type_text_view);
            this.projectTypeImageView = itemView.FindViewById<ImageView>(Resource.Id.project_type_image_view);

            // Wired once here rather than in Setup, so rebinding does not stack switch or
            // row-click handlers.
            switchSelected.CheckedChange += OnSelectedChanged;
            itemView.Click += ThrottleOnClick;

            coreMeasuresLabelTextView.Text = Strings.CoreMeasuresTitle;

            lblTitle.Typeface = CommentStreamResourceIntegrator.Instance.Medium(lblTitle.Context);
            coreMeasuresLabelTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(coreMeasuresLabelTextView.Context);
            coreMeasuresCountTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(coreMeasuresCountTextView.Context);
            projectTypeTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(coreMeasuresCountTextView.Context);
            availableMeasuresTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(availableMeasuresTextView.Context);

            // The flexbox layout lets the measure chips wrap onto several lines inside the row.
            recyclerView.SetLayoutManager(new FlexboxLayoutManager(itemView.Context));
            recyclerView.AddItemDecoration(new CoreMeasureItemDecoration());
        }

        private void ThrottleOnClick(object sender, EventArgs e)
        {
            var now = Environment.TickCount64;
            // TickCount64 counts milliseconds since boot as a long and does not wrap.
            if (now - throttleOnClick > THROTTLE_ON_CLICK_MILLISECONDS)
            {
                throttleOnClick = now;
                // AdapterPosition is read at tap time, so the callback gets the row's current
                // position even after rows above it have moved. It is -1 (NO_POSITION) while the
                // holder is being removed.
                onClick?.Invoke(AdapterPosition);
            }
        }

        private void ShowProjectType(Feature.CommentsStream.List.Serializable.DataType dataType)
        {
            // The label is the enum member's name as returned by ToString.
            projectTypeTextView.Text = dataType.ToString();
            int iconResId = Feature.CommentsStream.Droid.Utils.ImageUtil.GetIconResource(dataType);
            // A resource id that is not positive means no icon; the image view then keeps whatever
            // drawable an earlier binding left in it.
            if (iconResId > 0)
            {
                projectTypeImageView.SetImageDrawable(ContextCompat.GetDrawable(projectTypeImageView.Context, iconResId));
            }
        }

        /// <summary>
        /// Binds the row to a project and can run many times on the same holder, both on recycling
        /// and from ChangeSelection. Every call adds another chevron handler and replaces the row's
        /// two subscriptions, which are also kept in the shared bag.
        /// </summary>
        internal void Setup(ProjectViewModel project)
        {
            // The click, switch and measure handlers all read this field, so it must be set before
            // anything below can fire them.
            this.project = project;

            chevron.Visibility = project.Expandable ? ViewStates.Visible : ViewStates.Gone;
            chevron.Click += ThrottleOnClick;
            ShowProjectType(project.DataType);

            // When expanded, the row shows the measure grid and hides the summary label; when
            // collapsed, it does the opposite. The chevron turns to -90 or 90 degrees to match.
            availableMeasuresLabelsContainer.Visibility = project.Expanded ? ViewStates.Gone : ViewStates.Visible;
            recyclerViewContainer.Visibility = project.Expanded ? ViewStates.Visible : ViewStates.Gone;
            chevron.Rotation = project.Expanded ? -90 : 90;

            // A new adapter is made on each bind, so the grid shows project.Measures as they are
            // at bind time.
            recyclerView.SetAdapter(new CoreMeasuresAdapter(project.Measures, OnMeasureClicked));

            lblTitle.Text = project.Name;
            // Setting Checked raises CheckedChange, which feeds the same value back through
            // OnSelectedChanged.
            switchSelected.Checked = project.Selected.Value;
            // Skips the thumb animation so a recycled row does not visibly slide to its new state.
            switchSelected.JumpDrawablesToCurrentState();
            availableMeasuresTextView.Text = project.SelectedMeasures;

            // Disposing the earlier subscription first stops a recycled holder from acting on its
            // previous project. The new subscription also goes into the shared bag, so the
            // fragment's OnPause ends it too.
            selectedSubscription?.Dispose();
            selectedSubscription = this.project.Selected
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(ChangeSelection);
            selectedSubscription.DisposedBy(disposeBag);

            selectedMeasuresCountSubscription?.Dispose();
            selectedMeasuresCountSubscription = this.project.SelectedMeasuresCount
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(s => coreMeasuresCountTextView.Text = s);
            selectedMeasuresCountSubscription.DisposedBy(disposeBag);
        }

        /// <summary>
        /// Called on the main scheduler for each value of project.Selected.
        /// </summary>
        private void ChangeSelection(bool selected)
        {
            // Deselecting an expanded project collapses it and rebinds through Setup, so the
            // chevron and containers update. Setup resubscribes to Selected, and the rest of this
            // method then applies the current value.
            if (!selected && project.Expanded)
            {
                project.Expanded = false;
                Setup(project);
            }

            switchSelected.Checked = selected;
            // An unselected row is drawn at half opacity; a selected row is fully opaque.
            float alpha = selected ? 1f : 0.5f;
            lblTitle.Alpha = alpha;
            coreMeasuresLabelTextView.Alpha = alpha;
            coreMeasuresCountTextView.Alpha = alpha;
            availableMeasuresTextView.Alpha = alpha;
            chevron.Alpha = alpha;
            projectTypeImageView.Alpha = alpha;
            SetGrey(projectTypeImageView, isGrey: !selected);
        }

        private void SetGrey(ImageView image, bool isGrey)
        {
            if (isGrey)
            {
                // The grey is copied channel by channel into an Android Color. SrcAtop tints only
                // the icon's opaque pixels.
                var greyMax = ColorUtility.Grey600;
                var color = new Android.Graphics.Color(greyMax.R, greyMax.G, greyMax.B, greyMax.A);
                image.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
                return;
            }

            // Clearing the filter returns the icon to its own colours when the project is selected
            // again.
            image.ClearColorFilter();
        }

        private void OnMeasureClicked(int position)
        {
            // Toggles the measure at the tapped position: an unselected measure becomes selected
            // and a selected one becomes deselected, with the view model making the change.
            if (!project.Measures[position].Selected)
                project.SelectMeasureAt(position);
            else
                project.DeselectMeasureAt(position);
        }

        private void OnSelectedChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Sends the switch's new state into Selected through OnNextIfChanged; the Selected
            // subscription from Setup then calls ChangeSelection.
            project.Selected.OnNextIfChanged(e.IsChecked);
        }
    }
}
