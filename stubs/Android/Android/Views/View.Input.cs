// Stand-in for Mono.Android's Android.Views.View (continued): focus (FocusChange fires when
// RequestFocus / ClearFocus change it; one focused view per window), the window token, measuring
// (MeasureSpec; an UNSPECIFIED or AT_MOST spec measures the view's layout size, 0 for wrap_content)
// and RequestLayout.
using Android.OS;

namespace Android.Views
{
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }

    public partial class View
    {
        public bool IsFocused { get; private set; }
        /// <summary>
        /// Only this view's own focus counts here; Android's hasFocus is also true when a
        /// descendant is focused.
        /// </summary>
        public bool HasFocus => IsFocused;
        public event EventHandler<FocusChangeEventArgs>? FocusChange;

        /// <summary>
        /// Focus is always taken and true returned; Android refuses and returns false for a view
        /// that isn't focusable or shown.
        /// </summary>
        public bool RequestFocus()
        {
            if (IsFocused) return true;
            if (RootView.FindViewTraversal(v => v.IsFocused) is { } focused) focused.SetFocused(false);
            SetFocused(true);
            return true;
        }

        /// <summary>Clears the focus of this view or of the focused view inside it.</summary>
        public void ClearFocus() => FindViewTraversal(v => v.IsFocused)?.SetFocused(false);

        void SetFocused(bool focused)
        {
            IsFocused = focused;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(focused));
        }

        /// <summary>The window's token: the topmost view's handle object.</summary>
        public IBinder WindowToken => RootView.windowToken ??= new Binder();
        Binder? windowToken;

        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public bool IsLayoutRequested { get; private set; }

        public void RequestLayout() => IsLayoutRequested = true;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(SizeFor(widthMeasureSpec, LayoutParameters?.Width ?? 0), SizeFor(heightMeasureSpec, LayoutParameters?.Height ?? 0));

        /// <summary>
        /// An AT_MOST spec gives min(wanted, size) here, where Android's default gives the spec
        /// size; match_parent's -1 counts as 0.
        /// </summary>
        static int SizeFor(int spec, int wanted) =>
            MeasureSpec.GetMode(spec) == MeasureSpecMode.Exactly ? MeasureSpec.GetSize(spec)
            : MeasureSpec.GetMode(spec) == MeasureSpecMode.AtMost ? Math.Min(Math.Max(wanted, 0), MeasureSpec.GetSize(spec))
            : Math.Max(wanted, 0);

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
            IsLayoutRequested = false;
        }

        public static class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
        }

        public sealed class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }
    }
}

namespace Android.OS
{
    [Android.Runtime.Register("android/os/IBinder", "", "Android.OS.IBinderInvoker")]
    public interface IBinder : Android.Runtime.IJavaObject { }

    [Android.Runtime.Register("android/os/Binder", DoNotGenerateAcw = true)]
    public class Binder : Java.Lang.Object, IBinder { }
}
