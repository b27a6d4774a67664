/*
 * Feeds the customer feedback list. Each entry in Feedback becomes a row holder, and when
 * CanLoadMore is true one extra loading row follows the last entry. Add appends a page and Replace
 * swaps in a new list, and both only change Feedback.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Droid.CustomViews;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.List.ViewModels;

namespace Feature.CommentsStream.Droid.List
{
    public class CustomerFeedbackAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// View-type ids returned by GetItemViewType and switched on in OnCreateViewHolder; only
        /// the fact that they differ matters.
        /// </summary>
        private const int LoadingItemType = 100;
        private const int RegularItemType = 1000;
        private readonly System.Action<CustomerFeedbackViewModel> itemSelected;

        public CustomerFeedbackAdapter(System.Action<CustomerFeedbackViewModel> itemSelected)
        {
            this.itemSelected = itemSelected;
            Feedback = new List<CustomerFeedbackViewModel>();
        }

        public List<CustomerFeedbackViewModel> Feedback { get; }

        public bool CanLoadMore { get; set; }

        /// <summary>
        /// With 20 entries and CanLoadMore true, the count is 21 and position 20 is the loading
        /// row.
        /// </summary>
        public override int ItemCount => Feedback.Count + (CanLoadMore ? 1 : 0);

        public override int GetItemViewType(int position)
        {
            // Any position past the last entry is the loading row; there is at most one such
            // position, since ItemCount adds at most one.
            if (position >= Feedback.Count)
            {
                return LoadingItemType;
            }
            else
            {
                return RegularItemType;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // ElementAtOrDefault gives null at the loading position, so the loading holder gets no
            // binding.
            var current = Feedback.ElementAtOrDefault(position);
            if (current != null)
            {
                (holder as CustomerFeedbackViewHolder)?.Setup(current);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case LoadingItemType:
                    // The loading row is built with height 60 and a white background.
                    return new PagingLoadingHolder(CommentStreamResourceIntegrator.Instance.CreateLoadingIndicator(parent.Context, height: 60, backgroundColor: new Color(ContextCompat.GetColor(parent.Context, Resource.Color.white))));
                case RegularItemType:
                    var view = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.customer_feedback_view, parent, false);
                    return new CustomerFeedbackViewHolder(view, parent.Context, itemSelected);
            }

            return null;
        }

        public void Add(List<CustomerFeedbackViewModel> moreFeedback)
        {
            // Neither method raises a change notification, so the RecyclerView sees the new items
            // only after a notify call.
            Feedback.AddRange(moreFeedback);
        }

        public void Replace(List<CustomerFeedbackViewModel> withFeedback)
        {
            Feedback.Clear();
            Feedback.AddRange(withFeedback);
        }
    }
}
