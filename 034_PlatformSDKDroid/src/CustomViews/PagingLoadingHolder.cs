/*
 * Wraps the given item view and adds nothing to the base view holder.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.CustomViews
{
    public class PagingLoadingHolder : RecyclerView.ViewHolder
    {
        public PagingLoadingHolder(View itemView) : base(itemView)
        {
        }
    }
}
