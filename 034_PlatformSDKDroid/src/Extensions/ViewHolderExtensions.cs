/*
 * Casts a view holder to a subtype with 'as', returning null instead of throwing when the type
 * does not match.
 */
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.Extensions
{
    public static class ViewHolderExtensions
    {
        public static T As<T>(this RecyclerView.ViewHolder holder)
            where T : RecyclerView.ViewHolder
        {
            return holder as T;
        }
    }
}
