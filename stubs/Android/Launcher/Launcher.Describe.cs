// Stand-in for looking at a device's screen: the texts of the visible views of the top activity
// (its action bar title, then TextView / Button text, EditText text or hint, a toolbar's title),
// one a line, indented by how many shown views hold them.
using System.Reflection;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    public static partial class Launcher
    {
        /// <summary>What the top activity shows (read on the main thread).</summary>
        public static string Describe() => MainThread.RunAndWait(() => Top is Activity a ? Describe(a) : string.Empty);

        /// <summary>What an activity shows: its action bar's title (when shown), then its content.</summary>
        public static string Describe(Activity activity)
        {
            var sb = new StringBuilder();
            var bar = activity.GetType().GetProperty("SupportActionBar")?.GetValue(activity);
            if (bar != null && Read(bar, "IsShowing") is not false && Text(Read(bar, "Title")) is string title && title.Length > 0)
                sb.Append("ActionBar: ").Append(title).Append('\n');
            Append(sb, activity.DecorView, 0);
            return sb.ToString();
        }

        static void Append(StringBuilder sb, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible) return;
            var line = LineOf(view);
            if (line != null) {
                sb.Append(' ', depth * 2).Append(view.GetType().Name).Append(": ").Append(line).Append('\n');
                depth++;
            }
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (group.GetChildAt(i) is View child) Append(sb, child, depth);
        }

        static string? LineOf(View view)
        {
            if (view is TextView text) {
                if (!string.IsNullOrEmpty(text.Text)) return text.Text;
                return string.IsNullOrEmpty(text.Hint) ? null : "(hint) " + text.Hint;
            }
            var title = Text(Read(view, "Title"));
            return string.IsNullOrEmpty(title) ? null : title;
        }

        static object? Read(object target, string property)
        {
            var p = target.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.Public);
            return p == null || p.GetIndexParameters().Length > 0 || p.GetMethod == null ? null : p.GetValue(target);
        }

        static string? Text(object? value) => value switch {
            null => null,
            string s => s,
            Java.Lang.ICharSequence cs => cs.ToString(),
            _ => null,
        };
    }
}
