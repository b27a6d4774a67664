// Stand-in for Mono.Android's Android.OS.Handler: posts actions to a looper's queue (the stand-in
// host's main looper), at once or after a delay.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Handler", DoNotGenerateAcw = true)]
    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) { Looper = looper; }

        public Looper Looper { get; }

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.Enqueue(action, Looper.UptimeMillis + Math.Max(0, delayMillis));
            return true;
        }
    }
}
