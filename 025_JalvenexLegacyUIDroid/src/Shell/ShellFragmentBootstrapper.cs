/*
 * Contract for startup work given an activity and its saved state.
 */
using Android.OS;
using AndroidX.AppCompat.App;

namespace Jalvenex.LegacyUI.Droid.Shell
{
    public interface ShellFragmentBootstrapper
    {
        void Startup(AppCompatActivity activity, Bundle savedInstanceState);
    }
}
