// Stand-in for AndroidX.AppCompat's ActionBar and AppCompatActivity.SupportActionBar: the bar is
// shown or hidden.
namespace AndroidX.AppCompat.App
{
    [Android.Runtime.Register("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
    public class ActionBar : Java.Lang.Object
    {
        public bool IsShowing { get; private set; } = true;
        public virtual void Show() => IsShowing = true;
        public virtual void Hide() => IsShowing = false;
    }

    public partial class AppCompatActivity
    {
        ActionBar? supportActionBar;
        public ActionBar? SupportActionBar => supportActionBar ??= new ActionBar();
    }
}
