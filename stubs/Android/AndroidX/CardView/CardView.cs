// Stand-in for AndroidX CardView: a frame layout (the card's shadow and corners are not drawn).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace AndroidX.CardView.Widget
{
    [Register("androidx/cardview/widget/CardView", DoNotGenerateAcw = true)]
    public class CardView : Android.Widget.FrameLayout
    {
        public CardView(Context context, IAttributeSet? attrs) : base(context, attrs) { }
    }
}
