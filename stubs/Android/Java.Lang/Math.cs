// Stand-in for Mono.Android's Java.Lang.Math: the class a `using static` names; none of its
// helpers is called (System.Math serves the callers).
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Math", DoNotGenerateAcw = true)]
    public sealed class Math : Object
    {
        Math() { }
    }
}
