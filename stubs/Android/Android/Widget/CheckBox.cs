// Stand-in for Mono.Android's Android.Widget.CheckBox and Switch: compound buttons; a check box
// keeps its button drawable (the box or, as set, another selector).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context? context) : base(context) { }
        public CheckBox(Context? context, IAttributeSet? attrs) : base(context, attrs) { }

        public int ButtonDrawableResourceId { get; private set; }

        public void SetButtonDrawable(int resid) => ButtonDrawableResourceId = resid;
    }

    [Register("android/widget/Switch", DoNotGenerateAcw = true)]
    public class Switch : CompoundButton
    {
        public Switch(Context? context) : base(context) { }
        public Switch(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
