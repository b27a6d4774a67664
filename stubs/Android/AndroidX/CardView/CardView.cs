// Stand-in for AndroidX CardView (androidx.cardview.widget.CardView), which the user response
// layout wraps its content in: a frame holding its children (no elevation or corners drawn here).
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace AndroidX.CardView.Widget
{
    [Register("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
    public class CardView : FrameLayout
    {
        public CardView(Context context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
