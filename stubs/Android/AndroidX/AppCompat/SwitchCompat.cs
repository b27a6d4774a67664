// Stand-in for AndroidX.AppCompat's SwitchCompat: an on/off switch (a CompoundButton).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/SwitchCompat", DoNotGenerateAcw = true)]
    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
