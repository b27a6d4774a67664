// Stand-in for Mono.Android's Context.StartActivity and AndroidX Fragment.StartActivity: the intent
// is recorded (Launcher.StartedIntents); one naming an activity class of the app starts that
// activity on the main thread, after the current message, as Android does.
using Android.Content;
using Android.Host;

namespace Android.Content
{
    public abstract partial class Context
    {
        public virtual void StartActivity(Intent intent) => Launcher.Start(intent);
    }
}

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        public void StartActivity(Intent intent) => RequireContext().StartActivity(intent);
    }
}
