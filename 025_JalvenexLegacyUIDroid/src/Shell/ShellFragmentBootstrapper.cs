using Android.OS;
using AndroidX.AppCompat.App;
using Jalvenex.LegacyUI.Droid.Common;

namespace Jalvenex.LegacyUI.Droid.Shell
{
    public interface ShellFragmentBootstrapper
    {
        void Startup(AppCompatActivity activity, Bundle savedInstanceState);
    }
}
