// Stand-in for AndroidX FragmentActivity's Back: as AndroidX does, Back first pops the fragment
// back stack; only with an empty back stack does the activity finish.
namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity
    {
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        }
    }
}
