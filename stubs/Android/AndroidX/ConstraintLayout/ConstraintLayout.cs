// Stand-in for AndroidX.ConstraintLayout's ConstraintLayout: a plain view group.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.ConstraintLayout.Widget
{
    [Register("androidx/constraintlayout/widget/ConstraintLayout", DoNotGenerateAcw = true)]
    public partial class ConstraintLayout : Android.Views.ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
