// Stand-in for Mono.Android's Android.Views.TouchDelegate: the area whose touches go to a view.
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/TouchDelegate", DoNotGenerateAcw = true)]
    public class TouchDelegate : Java.Lang.Object
    {
        public TouchDelegate(Rect bounds, View delegateView) { Bounds = bounds; DelegateView = delegateView; }

        public Rect Bounds { get; }
        public View DelegateView { get; }
    }
}
