// Stand-in for the Kotlin stdlib bindings: Kotlin.Jvm.Functions.IFunction0..3 and
// Kotlin.Jvm.Internal.DefaultConstructorMarker.
using Android.Runtime;

namespace Kotlin.Jvm.Functions
{
    /// <summary>
    /// Only arities 0 to 3 exist here; Kotlin defines Function0 through Function22.
    /// </summary>
    [Register("kotlin/jvm/functions/Function0", "", "Kotlin.Jvm.Functions.IFunction0Invoker")]
    public interface IFunction0 : IJavaObject { Java.Lang.Object? Invoke(); }

    [Register("kotlin/jvm/functions/Function1", "", "Kotlin.Jvm.Functions.IFunction1Invoker")]
    public interface IFunction1 : IJavaObject { Java.Lang.Object? Invoke(Java.Lang.Object? p0); }

    [Register("kotlin/jvm/functions/Function2", "", "Kotlin.Jvm.Functions.IFunction2Invoker")]
    public interface IFunction2 : IJavaObject { Java.Lang.Object? Invoke(Java.Lang.Object? p0, Java.Lang.Object? p1); }

    [Register("kotlin/jvm/functions/Function3", "", "Kotlin.Jvm.Functions.IFunction3Invoker")]
    public interface IFunction3 : IJavaObject { Java.Lang.Object? Invoke(Java.Lang.Object? p0, Java.Lang.Object? p1, Java.Lang.Object? p2); }
}

namespace Kotlin.Jvm.Internal
{
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed class DefaultConstructorMarker : Java.Lang.Object
    {
        internal DefaultConstructorMarker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
