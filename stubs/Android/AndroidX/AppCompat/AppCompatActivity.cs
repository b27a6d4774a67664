// Stand-in for AndroidX.AppCompat's AppCompatActivity (with its support action bar) and AndroidX.Fragment's FragmentActivity.
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/FragmentActivity", DoNotGenerateAcw = true)]
    public partial class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The toolbar given to SetSupportActionBar, as the activity's action bar.</summary>
        public ActionBar? SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar? toolbar) =>
            SupportActionBar = toolbar == null ? null : new ToolbarActionBar(toolbar);
    }
}
