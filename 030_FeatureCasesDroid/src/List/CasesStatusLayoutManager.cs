using AndroidX.RecyclerView.Widget;
using Android.Content;
using Android.Views;
using Feature.Cases.List.ViewModels;

namespace Feature.Cases.Droid.List
{
    /// <summary>
    /// Description: A custom layout maanger for the horizontal list of case counts of cases. If we run out of horizontal space, we start scrolling.
    /// </summary>
    public class CasesStatusLayoutManager : LinearLayoutManager
    {
        /// <summary>
        /// When the tabs do not fit, each tab takes 40% of the width, so 2.5 tabs are visible; on a
        /// 1000px bar each tab is 400px.
        /// </summary>
        private const double ScrollableTabWidthRatio = 0.4;
        private readonly StatusTabsController dataContoller;

        private int maxTabWidth = 0;
        private int tabsCount = 0;
        private int tabArangedWidth = 0;
        private int targetWidth = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="CasesStatusLayoutManager"/> class.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="dataContoller">Tabs controller.</param>
        public CasesStatusLayoutManager(Context context, StatusTabsController dataContoller) : base(context)
        {
            Orientation = Horizontal;
            ReverseLayout = false;

            this.dataContoller = dataContoller;
        }

        /// <summary>
        /// Given the parent's recylcerview, generates the LayoutParams for each child TextView.
        /// </summary>
        /// <returns>The default layout parameters.</returns>
        public override RecyclerView.LayoutParams GenerateDefaultLayoutParams()
        {
            // Children fill the parent in both directions by default, and MeasureChildWithMargins
            // sets their real size.
            return new RecyclerView.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        /// <summary>
        /// Update max TextView's width, children count, arranged width and target width
        /// </summary>
        /// <param name="recycler">Layout manager's recycler</param>
        private void UpdateMaxTabWidth(RecyclerView.Recycler recycler)
        {
            // The width is recomputed on every layout, but maxTabWidth is never reset, so it only
            // grows and can still reflect tabs that have since been removed.
            tabsCount = 0;
            targetWidth = tabArangedWidth = Width;

            if (dataContoller.Tabs == null || dataContoller.Tabs.Count == 0)
            {
                return;
            }
            // One view taken from position 0 is reused to measure every tab's natural width
            // without laying anything out.
            CasesStatusViewHolder viewHolder = new CasesStatusViewHolder(recycler.GetViewForPosition(0));
            foreach (CaseStatusViewModel vm in dataContoller.Tabs)
            {
                viewHolder.Setup(vm, false);
                // Measure(0, 0) passes UNSPECIFIED specs, so the reading is the width the content
                // wants.
                viewHolder.ItemView.Measure(0, 0);

                int itemViewWidth = viewHolder.ItemView.MeasuredWidth;
                if (itemViewWidth > maxTabWidth)
                {
                    maxTabWidth = itemViewWidth;
                }
            }

            tabsCount = dataContoller.Tabs.Count;
            tabArangedWidth = Width / tabsCount;

            // The tabs share the width equally unless the widest tab would not fit, in which case
            // scrolling begins; for example, 1000px split over 4 tabs gives 250px each, but a
            // 300px widest tab switches every tab to 400px.
            targetWidth = tabArangedWidth < maxTabWidth ? (int)(Width * ScrollableTabWidthRatio) : tabArangedWidth;
        }

        public override void MeasureChildWithMargins(View child, int widthUsed, int heightUsed)
        {
            // Calculates width/height measureSpecs
            int childWidthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(targetWidth, Android.Views.MeasureSpecMode.Exactly);
            int childHeightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(Height, Android.Views.MeasureSpecMode.Exactly);

            // Sets width/height measureSpecs to children
            child.Measure(childWidthMeasureSpec, childHeightMeasureSpec);
        }

        public override void OnLayoutChildren(RecyclerView.Recycler recycler, RecyclerView.State state)
        {
            // The widths must be computed before the base layout, since the base layout measures
            // children with them.
            UpdateMaxTabWidth(recycler);
            base.OnLayoutChildren(recycler, state);
        }
    }
}
