/*
 * A view holder base that stores the model passed to Setup in ViewModel. An override that skips
 * the base call leaves ViewModel unset.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.Extensions
{
    public class GenericViewHolder<T> : RecyclerView.ViewHolder
    {
        public GenericViewHolder(View itemView) : base(itemView)
        {
        }

        protected T ViewModel { get; private set; }

        public virtual void Setup(T viewModel)
        {
            ViewModel = viewModel;
        }
    }
}
