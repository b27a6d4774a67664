// Stand-in for Mono.Android's Android.App.Application / Activity / Service.
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public partial class Application : ContextWrapper
    {
        /// <summary>
        /// Here the first Application constructed becomes Application.Context, which on Android the
        /// runtime sets itself.
        /// </summary>
        public Application() : base((Context?)null) { context ??= this; }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual void OnCreate() { }
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public partial class Activity : ContextWrapper
    {
        public Activity() : base((Context?)null) { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : ContextWrapper
    {
        public Service() : base((Context?)null) { }

        public virtual void OnCreate() { }
    }
}
