// Stand-in for Mono.Android's Activity.RunOnUiThread and View.Post / PostDelayed: work handed to
// the stand-in host's main thread (run at once by RunOnUiThread when already on it, as Android does).
using Android.Host;

namespace Android.App
{
    public partial class Activity
    {
        public void RunOnUiThread(Action action)
        {
            if (MainThread.IsCurrent) action();
            else MainThread.Post(action);
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        public bool Post(Action action) { MainThread.Post(action); return true; }

        public bool PostDelayed(Action action, long delayMillis) { MainThread.PostDelayed(action, delayMillis); return true; }
    }
}
