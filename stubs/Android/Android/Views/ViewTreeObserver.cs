// Stand-in for Mono.Android's Android.Views.ViewTreeObserver: a window's global layout listeners,
// told each time a view of the window is laid out.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler? GlobalLayout;

        public void DispatchOnGlobalLayout() => GlobalLayout?.Invoke(this, EventArgs.Empty);
    }
}
