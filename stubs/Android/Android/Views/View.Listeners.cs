// Stand-in for Mono.Android's Android.Views.View (continued): the layout element's attributes a
// view was inflated from (read by a parent that places its children by them, e.g. a drawer's
// layout_gravity), long clicks and the click listener interface.
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        /// <summary>The attributes of the layout element the view was inflated from (null when made in code).</summary>
        internal XmlAttributeSet? LayoutAttributes { get; private set; }

        public event EventHandler<LongClickEventArgs>? LongClick;

        /// <summary>Runs the long-click listeners, as a long press does; false when none handled it.</summary>
        public virtual bool PerformLongClick()
        {
            if (LongClick == null) return false;
            var args = new LongClickEventArgs(true);
            LongClick(this, args);
            return args.Handled;
        }

        [Android.Runtime.Register("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }

        public sealed class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
    }
}
