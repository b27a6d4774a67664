// Stand-in for Mono.Android's Java.Lang.RuntimeException, IllegalStateException and
// Throwable.FromException (a managed exception handed to Java, wrapped as on Android).
using Android.Runtime;

namespace Java.Lang
{
    public partial class Throwable
    {
        /// <summary>The exception itself when it is a Java one, else a Java throwable wrapping it.</summary>
        public static Throwable FromException(System.Exception e) => e as Throwable ?? new JavaProxyThrowable(e);
    }

    /// <summary>A managed exception seen from Java: its message and the exception it wraps.</summary>
    public sealed class JavaProxyThrowable : Throwable
    {
        public JavaProxyThrowable(System.Exception innerException) : base(innerException.GetType().FullName + ": " + innerException.Message) { InnerException = innerException; }
        public new System.Exception InnerException { get; }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string? message) : base(message) { }
    }

    [Register("java/lang/IllegalStateException", DoNotGenerateAcw = true)]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string? message) : base(message) { }
    }
}
