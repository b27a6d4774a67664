// Stand-in for Mono.Android's Android.Content.Context: the base of applications and activities;
// the host attaches a base context (its own) to each application and activity it starts.
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context? baseContext) { BaseContext = baseContext; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The context this one wraps (null for an application or activity the host made).</summary>
        public Context? BaseContext { get; protected set; }

        /// <summary>The host gives an application or activity its base context before OnCreate.</summary>
        protected virtual void AttachBaseContext(Context? @base) => BaseContext = @base;

        internal void Attach() { if (BaseContext == null) AttachBaseContext(new ContextImpl()); }
    }

    /// <summary>The context the host makes for each application and activity.</summary>
    sealed class ContextImpl : Context { }
}
