// Stand-in for Mono.Android's Android.App.Activity (continued), ActivityAttribute and Result: an
// activity's intent, lifecycle callbacks (and OnNewIntent), content view (a decor frame holding the content frame
// android.R.id.content), result and finishing. The host drives the lifecycle callbacks.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string? Label { get; set; }
        public string? Name { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string? Theme { get; set; }
    }

    public partial class Activity
    {
        FrameLayout? decor;

        public Intent? Intent { get; set; }
        public Result ResultCode { get; private set; } = Result.Canceled;
        public Intent? ResultData { get; private set; }
        public bool IsFinishing { get; private set; }

        /// <summary>The window's top view; its child with id android.R.id.content holds the content.</summary>
        public View DecorView
        {
            get
            {
                if (decor == null) {
                    decor = new FrameLayout(this);
                    decor.AddView(new FrameLayout(this) { Id = Android.Resource.Id.Content });
                    decor.DispatchAttached(true);
                }
                return decor;
            }
        }

        ViewGroup ContentFrame => (ViewGroup)DecorView.FindViewById(Android.Resource.Id.Content)!;

        public virtual void SetContentView(int layoutResID)
        {
            ContentFrame.RemoveAllViews();
            LayoutInflater.From(this).Inflate(layoutResID, ContentFrame, true);
        }

        public virtual void SetContentView(View view)
        {
            ContentFrame.RemoveAllViews();
            ContentFrame.AddView(view);
        }

        public View? FindViewById(int id) => DecorView.FindViewById(id);
        public T? FindViewById<T>(int id) where T : View => DecorView.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle? savedInstanceState) { }
        protected virtual void OnStart() => AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStarted();
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() => AndroidX.Lifecycle.ProcessLifecycleOwner.ActivityStopped();
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent? intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent? data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        /// <summary>Back with nothing else to go back to finishes the activity.</summary>
        public virtual void OnBackPressed() => Finish();

        public void SetResult(Result resultCode) => SetResult(resultCode, null);
        public void SetResult(Result resultCode, Intent? data) { ResultCode = resultCode; ResultData = data; }

        public virtual void Finish() => IsFinishing = true;
    }

    public partial class Application
    {
        static Context? context;

        /// <summary>The application's context (the first Application made in the process).</summary>
        public static Context Context => context ??= new Application();
    }
}
