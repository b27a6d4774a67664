// Stand-in for more Mono.Android / AndroidX members the legacy UI calls: Color.Transparent,
// ParseColor and Rgb; Drawable colour filters (kept on the drawable); the soft keyboard's
// ShowFlags / HideSoftInputFlags; Activity.Window (its decor view) and CurrentFocus (the focused
// view of the window); FragmentTransaction.SetPrimaryNavigationFragment (the manager's primary
// fragment); ActionBar's home-as-up indicator and content description; Java.Lang.Object from a
// string (a java.lang.String, as Xamarin converts).
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Graphics
{
    public partial struct Color
    {
        public static Color Transparent => new(0, 0, 0, 0);

        public static Color Rgb(int red, int green, int blue) => new(red, green, blue, 255);

        public static Color Argb(int alpha, int red, int green, int blue) => new(red, green, blue, alpha);

        public static Color ParseColor(string colorString) => new(Android.Content.Res.Resources.ParseColor(colorString));
    }
}

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable
    {
        /// <summary>The colour and mode the drawable is tinted with (null when none).</summary>
        public (Color color, PorterDuff.Mode mode)? ColorFilter { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = (color, mode);

        public void ClearColorFilter() => ColorFilter = null;
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum ShowFlags { Implicit = 1, Forced = 2 }

    [Flags]
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public sealed partial class InputMethodManager
    {
        public bool ShowSoftInput(View view, ShowFlags flags) => ShowSoftInput(view, (int)flags);

        public bool HideSoftInputFromWindow(Android.OS.IBinder? windowToken, HideSoftInputFlags flags) => HideSoftInputFromWindow(windowToken, (int)flags);
    }
}

namespace Android.Views
{
    [Android.Runtime.Register("android/view/Window", DoNotGenerateAcw = true)]
    public sealed class Window : Java.Lang.Object
    {
        internal Window(View decorView) { DecorView = decorView; }
        public View DecorView { get; }
    }
}

namespace Android.App
{
    public partial class Activity
    {
        Window? window;

        public Window Window => window ??= new Window(DecorView);

        /// <summary>The window's focused view, or null.</summary>
        public View? CurrentFocus => DecorView.FindViewTraversal(v => v.IsFocused);
    }
}

namespace AndroidX.Fragment.App
{
    public abstract partial class FragmentManager
    {
        public Fragment? PrimaryNavigationFragment { get; internal set; }
    }

    public partial class FragmentTransaction
    {
        internal bool SetsPrimary { get; private set; }
        internal Fragment? Primary { get; private set; }

        public FragmentTransaction SetPrimaryNavigationFragment(Fragment? fragment)
        {
            SetsPrimary = true;
            Primary = fragment;
            return this;
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class ActionBar
    {
        public Drawable? HomeAsUpIndicator { get; private set; }
        public string? HomeActionContentDescription { get; private set; }

        public virtual void SetHomeAsUpIndicator(Drawable? indicator) => HomeAsUpIndicator = indicator;
        public virtual void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicator = AndroidX.Core.Content.ContextCompat.GetDrawable(Android.App.Application.Context, resId);
        public virtual void SetHomeActionContentDescription(string? description) => HomeActionContentDescription = description;
    }
}

namespace Java.Lang
{
    public partial class Object
    {
        public static implicit operator Object(string value) => new String(value);
    }
}
