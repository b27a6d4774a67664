/*
 * Feeds a RecyclerView with a list of comment view models plus an optional loading row at the end,
 * used for paging. Each comment row gets one of four view types, chosen by whether it is an email
 * and whether it came from the current user, and OnCreateViewHolder inflates the matching left- or
 * right-sided layout. Add appends a page: it hides the loading row, inserts the new range, then
 * shows the loading row again if CanLoadMore is set. Replace swaps the whole list in one reset, so
 * CanLoadMore must be set before calling Add for the loading row to match it.
 */
using AndroidX.RecyclerView.Widget;
using Feature.Cases.Comments.ViewModels;
using Feature.Cases.Droid.Comments.ViewHolders;
using System;
using System.Collections.Generic;
using System.Linq;
using Feature.Cases.Droid.Integration;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.Extensions;
using static _Microsoft.Android.Resource.Designer.Resource;
using AndroidX.Core.Content;

namespace Feature.Cases.Droid.Comments
{
    public class CommentsAdapter : RecyclerView.Adapter
    {
        private const int LoadingItemType = 100;
        private const int LeftSidedCommentType = 200;
        private const int LeftSidedEmailType = 2000;
        private const int RightSidedCommentType = 300;
        private const int RightSidedEmailType = 3000;

        private bool showLoadingItem;
        /// <summary>
        /// The setter notifies only on a real change. The loading row always sits at index
        /// Comments.Count, so with 5 comments it is inserted or removed at position 5.
        /// </summary>
        private bool ShowLoadingItem
        {
            get => showLoadingItem;
            set
            {
                if (showLoadingItem != value)
                {
                    showLoadingItem = value;

                    if (ShowLoadingItem)
                    {
                        NotifyItemInserted(Comments.Count);
                    }
                    else
                    {
                        NotifyItemRemoved(Comments.Count);
                    }
                }
            }
        }

        public List<CommentViewModel> Comments { get; }
        public bool CanLoadMore { get; set; }

        public CommentsAdapter()
        {
            Comments = new List<CommentViewModel>();
        }

        public override int ItemCount => Comments.Count + (ShowLoadingItem ? 1 : 0);

        /// <summary>
        /// Any position past the last comment can only be the loading row.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position >= Comments.Count)
            {
                return LoadingItemType;
            }

            var fromCurrentUser = Comments[position].FromCurrentUser;

            // For example, an email from the current user maps to RightSidedEmailType (3000), and
            // a plain comment from someone else maps to LeftSidedCommentType (200).
            return Comments[position].Type == CommentType.Email
                ? fromCurrentUser ? RightSidedEmailType : LeftSidedEmailType
                : fromCurrentUser ? RightSidedCommentType : LeftSidedCommentType;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The loading row has no comment, so ElementAtOrDefault gives null and binding is
            // skipped. Only holders that are GenericViewHolder<CommentViewModel> get Setup.
            var comment = Comments.ElementAtOrDefault(position);

            if (comment is null)
            {
                return;
            }
            
            if (holder is GenericViewHolder<CommentViewModel> vh)
            {
                vh.Setup(comment);
            }
        }
        
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            return viewType switch
            {
                LeftSidedCommentType => new CommentViewHolder(Android.Views.LayoutInflater.From(parent.Context)
                    .Inflate(Layout.case_comment_left_sided_view, parent, false)),

                RightSidedCommentType => new CommentViewHolder(Android.Views.LayoutInflater.From(parent.Context)
                    .Inflate(Layout.case_comment_right_sided_view, parent, false)),

                LeftSidedEmailType => new EmailViewHolder(Android.Views.LayoutInflater.From(parent.Context)
                    .Inflate(Layout.case_email_left_sided_view, parent, false)),

                RightSidedEmailType => new EmailViewHolder(Android.Views.LayoutInflater.From(parent.Context)
                    .Inflate(Layout.case_email_right_sided_view, parent, false)),

                LoadingItemType => new PagingLoadingHolder(CasesResourcesIntegrator.Instance.CreateLoadingIndicator(parent.Context, 60, new Android.Graphics.Color(ContextCompat.GetColor(parent.Context, Color.grey_100)))),

                _ => null
            };
        }

        public void Add(List<CommentViewModel> moreComments)
        {
            var count = Comments.Count;
            var newCount = moreComments.Count;

            // The loading row is removed at the old end before the range is inserted, so the
            // positions stay consistent. With 10 comments and 5 new ones: remove at 10, insert 10
            // to 14, then insert the loading row at 15 if CanLoadMore is set.
            ShowLoadingItem = false;
            Comments.AddRange(moreComments);
            NotifyItemRangeInserted(count, newCount);
            ShowLoadingItem = CanLoadMore;
        }

        /// <summary>
        /// ShowLoadingItem is left as it is, so a visible loading row stays at the end after the
        /// reset.
        /// </summary>
        public void Replace(List<CommentViewModel> withComments)
        {
            Comments.Clear();
            Comments.AddRange(withComments);
            NotifyDataSetChanged();
        }
    }
}
