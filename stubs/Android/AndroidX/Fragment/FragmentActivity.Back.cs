// Stand-in for AndroidX's FragmentActivity/ComponentActivity back press: Back first pops the
// fragment back stack; with nothing on it, the activity finishes.

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity
    {
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0) SupportFragmentManager.PopBackStackImmediate();
            else base.OnBackPressed();
        }
    }
}
