// Stand-in for AndroidX FragmentActivity's back handling: Back pops the support fragment
// manager's back stack while it has entries, and only then finishes the activity.
namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity
    {
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0) SupportFragmentManager.PopBackStack();
            else base.OnBackPressed();
        }
    }
}
