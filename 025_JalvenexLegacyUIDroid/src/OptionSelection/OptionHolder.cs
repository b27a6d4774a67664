/*
 * Row view holder for option lists: a check box shows the option title and its state, and a tap
 * anywhere on the row reports the row's current adapter position to the listener.
 */
using System;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.LegacyUI.Droid.OptionSelection
{
    public class OptionHolder : RecyclerView.ViewHolder
    {
        public Android.Widget.CheckBox CheckBox { get; set; }

        public OptionHolder(View itemView, bool multiSelect, Action<int> listener) : base(itemView)
        {
            CheckBox = itemView.FindViewById<Android.Widget.CheckBox>(Resource.Id.common_selectable_item_checkbox);
            if (!multiSelect)
            {
                CheckBox.SetButtonDrawable(Resource.Drawable.common_selection_radio_selector);
            }

            // AdapterPosition is read at tap time, so it stays correct after rows move; it is -1
            // when the row has no position at that moment.
            itemView.Click += delegate { listener?.Invoke(base.AdapterPosition); };
        }

        public void Setup(string title, bool @checked)
        {
            CheckBox.Text = title;
            CheckBox.Checked = @checked;
        }
    }
}
