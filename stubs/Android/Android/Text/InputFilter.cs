// Stand-in for Mono.Android's Android.Text.IInputFilter and ISpanned: the text-input filter
// contract (the filter decides what an edit inserts).
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
    [Register("android/text/Spanned", "", "Android.Text.ISpannedInvoker")]
    public interface ISpanned : ICharSequence { }

    [Register("android/text/InputFilter", "", "Android.Text.IInputFilterInvoker")]
    public interface IInputFilter : IJavaObject
    {
        /// <summary>What replaces source[start..end) at dest[dstart..dend): null keeps it as typed.</summary>
        ICharSequence? FilterFormatted(ICharSequence? source, int start, int end, ISpanned? dest, int dstart, int dend);
    }
}
