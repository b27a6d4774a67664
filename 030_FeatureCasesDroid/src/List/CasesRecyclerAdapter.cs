/*
 * Binds case summaries to list rows and appends one extra loading row at the end while more data
 * can be fetched or a loader is requested. Colours, margins, fonts and the placeholder text are
 * resolved once in the constructor and reused on every bind. Callers replace the whole list
 * through SetData or Clear. Each bind sets every varying property, so recycled rows never keep
 * values from a previous case.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Droid.Integration;
using Feature.Cases.Integration;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Droid.CustomViews;
using System;
using System.Collections.Generic;

namespace Feature.Cases.Droid.List
{
    public class CasesRecyclerAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Height passed to the loading-indicator factory for the extra bottom row.
        /// </summary>
        private const int loadingIndicatorHeight = 100;
        private IList<CaseSummaryViewModel> data;
        private readonly Color redPinkColor, greyBlueColor, darkColor;
        private readonly int intervalBeforeIcon, intervalAfterIcon;
        private readonly string noSummaryPlaceholder;
        private readonly Typeface regular, italic;
        public enum RowType
        {
            Item, LoadingItem
        }
        /// <summary>
        /// Passed to each CasesViewHolder at creation; BindHolderHelper later gives the holder its
        /// row's view model.
        /// </summary>
        private readonly Action<CaseSummaryViewModel> itemSelected;

        public CasesRecyclerAdapter(Context context, Action<CaseSummaryViewModel> itemSelected)
        {
            this.itemSelected = itemSelected;
            redPinkColor = new Color(ContextCompat.GetColor(context, CasesResourcesIntegrator.Instance.color_redpink));
            greyBlueColor = new Color(ContextCompat.GetColor(context, CasesResourcesIntegrator.Instance.color_grey_blue));
            darkColor = new Color(ContextCompat.GetColor(context, CasesResourcesIntegrator.Instance.color_dark));
            intervalBeforeIcon = context.Resources.GetDimensionPixelSize(CasesResourcesIntegrator.Instance.dimension_ACSVOCItemLastUpdatedLeftMargin);
            intervalAfterIcon = context.Resources.GetDimensionPixelSize(CasesResourcesIntegrator.Instance.dimension_cases_tab_section_list_icon_label_interval);
            noSummaryPlaceholder = CasesIntegrator.Instance.CasesListItemNoCommentProvided;
            regular = ResourcesCompat.GetFont(context, CasesResourcesIntegrator.Instance.font_regular);
            italic = ResourcesCompat.GetFont(context, CasesResourcesIntegrator.Instance.font_italic);
        }

        public bool CanFetchMoreData { get; set; }

        public bool ShouldShowBottomLoadingIndicator { get; set; }

        /// <summary>
        /// Either flag adds the trailing loading row.
        /// </summary>
        private bool CanShowBottomLoadingIndicator => CanFetchMoreData || ShouldShowBottomLoadingIndicator;

        private int RegularRowType => (int)RowType.Item;

        private int BottomLoadingRowType => (int)RowType.LoadingItem;

        private int CasesCellLayoutId => CasesResourcesIntegrator.Instance.layout_cases_tab_section_list_item;

        /// <summary>
        /// Example: 10 cases with CanFetchMoreData set gives 11 rows, with position 10 as the
        /// loader; with null data and a flag set, the loader is the only row.
        /// </summary>
        public override int ItemCount => (data?.Count ?? 0) + (CanShowBottomLoadingIndicator ? 1 : 0);

        public override int GetItemViewType(int position)
        {
            // Only the last position can be the loader, and only while a flag is on.
            if (CanShowBottomLoadingIndicator && position == (ItemCount - 1))
            {
                return BottomLoadingRowType;
            }

            return RegularRowType;
        }

        /// <summary>
        /// Loader rows get a white indicator wrapped in a PagingLoadingHolder; every other type
        /// inflates the case cell layout.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => viewType == BottomLoadingRowType ?
            (RecyclerView.ViewHolder)new PagingLoadingHolder(CasesResourcesIntegrator.Instance.CreateLoadingIndicator(parent.Context, loadingIndicatorHeight
                , new Color(ContextCompat.GetColor(parent.Context, Resource.Color.white)))) :
            new CasesViewHolder(LayoutInflater.From(parent.Context).Inflate(CasesCellLayoutId, parent, false), itemSelected);

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Loader rows have nothing to bind. data[position] is read only for regular rows,
            // whose positions all fall below data.Count.
            if (GetItemViewType(position) == RegularRowType)
            {
                BindHolderHelper(holder as CasesViewHolder, this.data[position]);
            }
        }

        public void SetData(IList<CaseSummaryViewModel> newData)
        {
            data = newData;
            // A full reload is signalled because the list reference is swapped as a whole, with no
            // per-item changes to report.
            NotifyDataSetChanged();
        }

        /// <summary>
        /// After Clear, ItemCount is 0, or 1 if a loading flag is still set.
        /// </summary>
        public void Clear() => SetData(null);

        public bool HasData() => data != null && data.Count > 0;

        private void BindHolderHelper(CasesViewHolder viewHolder, CaseSummaryViewModel viewModel)
        {
            // Stored on the holder, which was constructed with itemSelected.
            viewHolder.ViewModel = viewModel;
            viewHolder.TitleTextView.Text = viewModel.Title;
            viewHolder.PriorityTextView.Text = viewModel.Priority;
            viewHolder.DueTextView.Text = viewModel.DueDate;
            viewHolder.CreatedTextView.Text = viewModel.CreatedDate;
            
            // A highlighted due date shows the icon and uses intervalAfterIcon as the text's start
            // margin; otherwise the icon is Gone and intervalBeforeIcon is used. Both branches set
            // the icon, colour and margin because holders are reused.
            if (viewModel.IsHighlightDueDate)
            {
                viewHolder.DueIconView.Visibility = ViewStates.Visible;
                viewHolder.DueTextView.SetTextColor(redPinkColor);
                SetMarginStart(viewHolder.DueTextView, intervalAfterIcon);
            }
            else
            {
                viewHolder.DueIconView.Visibility = ViewStates.Gone;
                viewHolder.DueTextView.SetTextColor(greyBlueColor);
                SetMarginStart(viewHolder.DueTextView, intervalBeforeIcon);
            }
            
            // A null or empty summary shows the placeholder in italic grey-blue; a real summary
            // uses the regular font in the dark colour.
            if (string.IsNullOrEmpty(viewModel.Summary))
            {
                viewHolder.BodyTextView.Text = noSummaryPlaceholder;
                viewHolder.BodyTextView.SetTextColor(greyBlueColor);
                viewHolder.BodyTextView.Typeface = italic;
            }
            else
            {
                viewHolder.BodyTextView.Text = viewModel.Summary;
                viewHolder.BodyTextView.SetTextColor(darkColor);
                viewHolder.BodyTextView.Typeface = regular;
            }
            
            // Relayout is requested after this bind's changes to text, visibility and margins.
            viewHolder.PriorityTextView.RequestLayout();
            viewHolder.DueTextView.RequestLayout();
            viewHolder.CreatedTextView.RequestLayout();
            viewHolder.DueIconView.RequestLayout();
        }
        
        private void SetMarginStart(View view, int interval)
        {
            // The cast requires the view's parent to be a ConstraintLayout; reassigning
            // LayoutParameters applies the new margin.
            var marginLayout = (ConstraintLayout.LayoutParams)view.LayoutParameters;
            marginLayout.MarginStart = interval;
            view.LayoutParameters = marginLayout;
        }
    }
}
