// Stand-in for Mono.Android's Android.Widget.Toast and ToastLength: a short message shown over
// the app; the stand-in keeps every toast shown (Shown) so a run or a test can read them.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        static readonly List<Toast> shown = new();

        Toast(Context? context, string? text, ToastLength duration) { Context = context; Text = text; Duration = duration; }

        public Context? Context { get; }
        public string? Text { get; private set; }
        public ToastLength Duration { get; set; }

        /// <summary>The toasts shown so far in the process, oldest first.</summary>
        public static IReadOnlyList<Toast> Shown { get { lock (shown) return shown.ToList(); } }

        public static Toast MakeText(Context? context, string? text, ToastLength duration) => new(context, text, duration);
        public static Toast MakeText(Context? context, int resId, ToastLength duration) =>
            new(context, (context?.Resources ?? Android.Content.Res.Resources.App).GetString(resId), duration);

        public void SetText(string? text) => Text = text;

        public void Show()
        {
            lock (shown) shown.Add(this);
        }

        public void Cancel()
        {
            lock (shown) shown.Remove(this);
        }
    }
}
