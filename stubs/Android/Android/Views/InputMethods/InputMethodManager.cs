// Stand-in for Mono.Android's Android.Views.InputMethods.InputMethodManager and
// Context.GetSystemService / InputMethodService: the soft keyboard, shown or hidden for a window.
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed partial class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new();
        readonly HashSet<IBinder> shownFor = new();

        public bool ShowSoftInput(Android.Views.View view, int flags) { lock (shownFor) return shownFor.Add(view.WindowToken); }

        public bool HideSoftInputFromWindow(IBinder? windowToken, int flags) { lock (shownFor) return windowToken != null && shownFor.Remove(windowToken); }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string InputMethodService = "input_method";

        public const string NotificationService = "notification";

        /// <summary>The system service of that name (input method or notification manager), or null.</summary>
        public virtual Java.Lang.Object? GetSystemService(string name) => name switch
        {
            InputMethodService => Android.Views.InputMethods.InputMethodManager.Instance,
            NotificationService => Android.App.NotificationManager.Instance,
            _ => null
        };
    }
}
