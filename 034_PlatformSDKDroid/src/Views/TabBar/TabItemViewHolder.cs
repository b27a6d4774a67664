/*
 * Holds one tab's text and frame views and applies color and background. When the item is tapped,
 * it raises ItemSelected with itself as sender and the tab text. SetSelected marks both the item
 * and its text as selected, so state-based drawables and colors can react.
 */
using System;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Droid.Jetpack;

namespace PlatformSDK.Droid.Views.TabBar
{
    public class TabItemViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextView { get; private set; }
        public FrameLayout TabBarItem { get; private set; }

        public EventHandler<string> ItemSelected;

        public TabItemViewHolder(View itemView) : base(itemView)
        {
            TextView = itemView.FindViewById<TextView>(Resource.Id.tab_bar_textview);
            TabBarItem = itemView.FindViewById<FrameLayout>(Resource.Id.tab_bar_item);

            itemView.Click += (sender, e) =>
            {
                ItemSelected?.Invoke(this, TextView.Text);
            };
        }

        public void SetTabTextColor(ColorStateList color){
            // A null color keeps the layout's own text color.
            if(color != null) TextView.SetTextColor(color);
        }

        public void SetTabBackgroundResource(int background){
            TabBarItem.SetBackgroundResource(background);
        }

        public void SetSelected(bool selected){
            ItemView.Selected = selected;
            TextView.Selected = selected;
        }
    }
}
