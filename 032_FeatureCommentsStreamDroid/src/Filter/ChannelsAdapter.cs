/*
 * Shows a list of channel view models in a RecyclerView, each row with a title, an icon for the
 * channel's data type and a checkmark image. The adapter inflates rows and hands each holder the
 * model at its position. The holder keeps that model so that a tap can flip its Selected flag in
 * place and redraw the checkmark. Selection state lives in the shared list items, so whoever owns
 * the list sees each toggle without any callback.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Droid.Utils;
using Feature.CommentsStream.Filter.ViewModels;

namespace Feature.CommentsStream.Droid.Filter
{
    public class ChannelsAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Held by reference, not copied, so toggles made by holders change these same objects.
        /// </summary>
        private readonly List<ChannelViewModel> channels;

        public ChannelsAdapter(List<ChannelViewModel> channels)
        {
            this.channels = channels;
        }

        public override int ItemCount => channels.Count;

        /// <summary>
        /// The "as" cast with "?." skips binding silently if a holder of any other type arrives.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            (holder as ChannelViewHolder)?.Setup(channels[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.channel_item, parent, false);

            return new ChannelViewHolder(view);
        }
    }

    public class ChannelViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView titleTextView;
        private readonly ImageView checkBox;
        private readonly ImageView icon;
        /// <summary>
        /// Replaced on every bind because RecyclerView reuses holders for different positions.
        /// </summary>
        private ChannelViewModel channel;

        public ChannelViewHolder(View itemView) : base(itemView)
        {
            titleTextView = itemView.FindViewById<TextView>(Resource.Id.cs_channel_title_text_view);
            checkBox = itemView.FindViewById<ImageView>(Resource.Id.cs_channel_checkbox_image_view);
            icon = itemView.FindViewById<ImageView>(Resource.Id.cs_channel_type_icon);

            // Attached once per holder, not per bind, so a tap always acts on whichever model the
            // latest Setup stored.
            itemView.Click += OnItemViewClicked;

            titleTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(itemView.Context);
        }

        private void OnItemViewClicked(object sender, EventArgs e)
        {
            channel.Selected = !channel.Selected;
            SetState(channel.Selected);
        }

        internal void Setup(ChannelViewModel channel)
        {
            this.channel = channel;

            titleTextView.Text = channel.Name;

            // The pattern captures the id and applies it only when it is above zero; 0 means the
            // data type has no channel icon, and the image view is then left as it was.
            if (channel.DataType.GetChannelIconResource() is var image and > 0)
            {
                icon.SetImageDrawable(ContextCompat.GetDrawable(icon.Context, image));
            }

            SetState(channel.Selected);
        }

        /// <summary>
        /// Drawn from the model's flag both on bind and after a tap, so a recycled row never shows
        /// a previous item's checkmark.
        /// </summary>
        private void SetState(bool selected)
        {
            var drawableId = selected ? Resource.Drawable.checkmark_selected : Resource.Drawable.checkmark_unselected;
            checkBox.SetImageDrawable(ContextCompat.GetDrawable(checkBox.Context, drawableId));
        }
    }
}
