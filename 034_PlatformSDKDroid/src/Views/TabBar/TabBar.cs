/*
 * A horizontal tab strip: a LinearLayout that inflates a layout holding a RecyclerView and drives
 * it with a TabBarAdapter. Setup hands the titles and styling to the adapter and attaches it.
 * SelectedPosition and OnTabSelected pass straight through to the adapter. TabTextColor and
 * TabBackgroundResource are copied only in Setup, so they must be set before it.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Droid.Jetpack;

namespace PlatformSDK.Droid.Views.TabBar
{
    public class TabBar : LinearLayout
    {
        private RecyclerView recyclerView;
        private TabBarAdapter adapter;
        /// <summary>
        /// Subscriptions go to the adapter, which exists from construction, so handlers can be
        /// added before Setup.
        /// </summary>
        public event EventHandler<int> OnTabSelected
        {
            add
            {
                adapter.OnTabSelected += value;
            }
            remove
            {
                adapter.OnTabSelected -= value;
            }
        }
            
        public ColorStateList TabTextColor { get; set; }
        public int TabBackgroundResource { get; set; }
        public int SelectedPosition
        {
            get => adapter.SelectedPosition;
            set
            {
                adapter.SelectedPosition = value;
                adapter.NotifyDataSetChanged();
            }
        }

        public TabBar(Context context) : base(context)
        {
            Init(context);
        }

        public TabBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        private void Init(Context context)
        {
            var root = Inflate(context, Resource.Layout.tab_bar, this);
            recyclerView = root.FindViewById<RecyclerView>(Resource.Id.tab_bar_recyclerview);
            var layoutManager = new LinearLayoutManager(context, LinearLayoutManager.Horizontal, false);
            recyclerView.SetLayoutManager(layoutManager);
            adapter = new TabBarAdapter();
        }

        /// <summary>
        /// Calling it again with new titles swaps the data and redraws every tab.
        /// </summary>
        public void Setup(string[] items){
            adapter.UpdateDataSource(items);
            recyclerView.SetAdapter(adapter);
            adapter.TabTextColor = TabTextColor;
            adapter.TabBackgroundResource = TabBackgroundResource;
            adapter.NotifyDataSetChanged();
        }
    }
}
