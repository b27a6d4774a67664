/*
 * Feeds a list of user response items to a RecyclerView, inflating one row layout per holder and
 * binding each position's item through UserResponseViewHolder.Setup.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Shared.UserResponses;
using System.Collections.Generic;

namespace Jalvenex.LegacyUI.Droid.UserResponse
{
    class UserResponseAdapter : RecyclerView.Adapter
    {
        List<UserResponseItemViewModel> records;

        /// <summary>
        /// A null list counts as empty.
        /// </summary>
        public override int ItemCount => records?.Count ?? 0;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.user_response_record_item, parent, false);
            return new UserResponseViewHolder(itemView);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is UserResponseViewHolder viewHolder)
            {
                viewHolder.Setup(records[position]);
            }
        }

        /// <summary>
        /// Stores the given list reference and redraws every row.
        /// </summary>
        public void SetRecords(List<UserResponseItemViewModel> records)
        {
            this.records = records;
            NotifyDataSetChanged();
        }
    }
}
