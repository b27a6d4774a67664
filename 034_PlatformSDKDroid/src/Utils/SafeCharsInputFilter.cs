/*
 * Rejects an edit whole when the inserted text contains a backslash, '<' or '>', by returning an
 * empty replacement; returning null keeps the input as typed.
 */
using Android.Text;
using Java.Lang;

namespace PlatformSDK.Droid.Utils
{
    public class SafeCharsInputFilter : Java.Lang.Object, IInputFilter
    {
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            for (int i = start; i < end; i++)
            {
                if (@"\<>".Contains(source.CharAt(i)))
                {
                    return new Java.Lang.String("");
                }
            }
            return null;
        }
    }
}
