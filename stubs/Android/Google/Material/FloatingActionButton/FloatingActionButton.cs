// Stand-in for Google Material's FloatingActionButton: an image button.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.FloatingActionButton
{
    [Register("com/google/android/material/floatingactionbutton/FloatingActionButton", DoNotGenerateAcw = true)]
    public class FloatingActionButton : global::Android.Widget.ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        /// <summary>
        /// Unlike Material's class, this stub reads no button attributes such as fabSize; it only
        /// passes them to ImageButton.
        /// </summary>
        public FloatingActionButton(Context context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
