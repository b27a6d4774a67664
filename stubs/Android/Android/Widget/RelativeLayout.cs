// Stand-in for Mono.Android's Android.Widget.RelativeLayout and Space: a plain view group and a
// plain empty view.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public partial class RelativeLayout : Android.Views.ViewGroup
    {
        public RelativeLayout(Context? context) : base(context) { }
        public RelativeLayout(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
    }

    [Register("android/widget/Space", DoNotGenerateAcw = true)]
    public sealed class Space : Android.Views.View
    {
        public Space(Context? context) : base(context) { }
        public Space(Context? context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
