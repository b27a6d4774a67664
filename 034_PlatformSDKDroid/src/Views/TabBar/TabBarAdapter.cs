/*
 * Adapter for the tab strip. It holds the titles and the selected index and binds each tab's text
 * and selected state. On a tab tap it stores the tab's position, raises OnTabSelected and redraws
 * all tabs so only one stays selected.
 */
using System;
using Android.Content.Res;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Droid.Jetpack;

namespace PlatformSDK.Droid.Views.TabBar
{
    public class TabBarAdapter : RecyclerView.Adapter
    {
        public event EventHandler<int> OnTabSelected;
        public int SelectedPosition { get; set; }

        public TabBarAdapter()
        {
            Items = Array.Empty<string>();
        }

        public override int ItemCount => Items.Length;

        public string[] Items { get; private set; }
        public ColorStateList TabTextColor { get; set; }
        public int TabBackgroundResource { get; set; }

        public void UpdateDataSource(string[] items)
        {
            Items = items;
            NotifyDataSetChanged();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is TabItemViewHolder item)
            {
                item.TextView.Text = Items[position];
                item.SetSelected(position == SelectedPosition);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            var cell = inflater.Inflate(Resource.Layout.tab_bar_item, parent, false);
            // Each tab gets an equal share of the parent's width: 3 titles in a 900-pixel strip
            // give 300-pixel tabs. Max avoids dividing by zero for an empty list.
            cell.LayoutParameters = new ViewGroup.LayoutParams(parent.Width / Math.Max(1, Items.Length), ViewGroup.LayoutParams.MatchParent);
            var holder = new TabItemViewHolder(cell);
            holder.SetTabTextColor(TabTextColor);
            holder.SetTabBackgroundResource(TabBackgroundResource);

            holder.ItemSelected += OnItemSelected;
            // New holders start unselected; OnBindViewHolder then sets the real state.
            holder.SetSelected(false);
            return holder;
        }

        private void OnItemSelected(object sender, string e)
        {
            if (sender is TabItemViewHolder viewHolder)
            {
                // LayoutPosition is read at tap time, so a recycled holder reports its current
                // slot.
                SelectedPosition = viewHolder.LayoutPosition;
                OnTabSelected?.Invoke(this, SelectedPosition);
                NotifyDataSetChanged();
            }
        }
    }
}
