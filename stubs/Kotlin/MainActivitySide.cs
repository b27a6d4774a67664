// Stand-in for the Kotlin module's MainActivity (com/syravex/dakshaandroid/MainActivity), the shell
// that the app's launcher activity derives from. When the activity is created it sets a content
// view of a toolbar (made the support action bar of an AppCompat activity), a fragment container
// and a tab bar (one button per tab: cases, comment stream), sets
// itself as the MainTabsInteractor of the LegacyViewProvider that SetupKt holds, registers the
// provider's FragmentLifecycleCallbacks with the activity's fragment manager, and selects the first
// tab (signing in first, see SignInSide, when no token is stored; with still no token it builds no
// tab bar and shows no module). Selecting a tab reports
// OnModuleSelected(tab) and shows in the container the fragment the provider constructs for it (ConstructCasesContainer / ConstructCommentStreamContainer).
// ChangeTabBarVisibility shows or hides the tab bar; ToggleSideDrawer opens or closes the side menu.
using System.Runtime.CompilerServices;
using Android.App;
using Android.Host;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Syravex.Dakshaandroid.Tabs;
using Java.Interop;
using JalvenexAndroidBinding;

namespace KotlinModule
{
    public static class MainActivitySide
    {
        public const string ClassName = "com/syravex/dakshaandroid/MainActivity";

        /// <summary>The id of the view the tab's fragment is shown in: the app's common_fragment_container,
        /// where its screens (details, create case, filters) go too.</summary>
        public const int ContainerId = _Microsoft.Android.Resource.Designer.Resource.Id.common_fragment_container;

        /// <summary>The tabs, by index: the index is the module reported to OnModuleSelected.</summary>
        public static readonly IReadOnlyList<string> TabTitles = new[] { "Cases", "Comment stream" };

        static readonly ConditionalWeakTable<Activity, Shell> shells = new();
        static Shell? latest;

        /// <summary>The shell of the last MainActivity created (null before).</summary>
        public static Shell? Current => latest;

        /// <summary>Selects a tab of the current shell (on the main thread), as tapping it does.</summary>
        public static void SelectTab(int index)
        {
            var shell = Current ?? throw new InvalidOperationException("No MainActivity has been created");
            MainThread.RunAndWait(() => shell.SelectTab(index));
        }

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        static object? Handle(JavaCall call)
        {
            if (call.Target is not FragmentActivity activity) return null;
            switch (call.Name) {
            case "onCreate":
                var shell = new Shell(activity);
                shells.AddOrUpdate(activity, shell);
                latest = shell;
                shell.Create();
                break;
            case "onDestroy":
                if (shells.TryGetValue(activity, out var gone) && latest == gone) latest = null;
                break;
            }
            return null;
        }

        /// <summary>One MainActivity's Java side.</summary>
        public sealed class Shell : Java.Lang.Object, IMainTabsInteractor
        {
            readonly FragmentActivity activity;
            readonly Dictionary<int, Fragment> fragments = new();
            LinearLayout? tabBar;

            internal Shell(FragmentActivity activity) { this.activity = activity; }

            public int SelectedTab { get; private set; } = -1;
            public bool IsTabBarVisible => tabBar?.Visibility == ViewStates.Visible;
            public bool IsSideDrawerOpen { get; private set; }

            /// <summary>The fragment the container shows.</summary>
            public Fragment? Shown => activity.SupportFragmentManager.FindFragmentById(ContainerId);

            static ILegacyViewProvider Provider =>
                SetupKtSide.LegacyViewProvider ?? throw new InvalidOperationException("lateinit property legacyViewProvider has not been initialized");

            internal void Create()
            {
                var root = new LinearLayout(activity) { Orientation = Orientation.Vertical };
                AddActionBar(root);
                root.AddView(new FrameLayout(activity) { Id = ContainerId });
                activity.SetContentView(root);
                SignInSide.SignInIfNeeded(activity);
                // Still no token: the module's sign-in step stays on screen, with no tabs and no module.
                if (AuthProxySide.StoredAccessToken() == null) return;
                tabBar = new LinearLayout(activity) { Orientation = Orientation.Horizontal };
                for (int i = 0; i < TabTitles.Count; i++) {
                    int tab = i;
                    var button = new Button(activity) { Text = TabTitles[i] };
                    button.Click += (s, e) => SelectTab(tab);
                    tabBar.AddView(button);
                }
                root.AddView(tabBar);

                var provider = Provider;
                provider.MainTabsInteractor = this;
                var callbacks = provider.FragmentLifecycleCallbacks(activity);
                if (callbacks != null) activity.SupportFragmentManager.RegisterFragmentLifecycleCallbacks(callbacks, true);
                SelectTab(0);
            }

            /// <summary>Shows the tab's container fragment and reports the module.</summary>
            public void SelectTab(int index)
            {
                if (index < 0 || index >= TabTitles.Count) throw new ArgumentOutOfRangeException(nameof(index));
                if (index == SelectedTab) return;
                SelectedTab = index;
                var provider = Provider;
                provider.OnModuleSelected(index);
                if (!fragments.TryGetValue(index, out var fragment))
                    fragments[index] = fragment = index == 0 ? provider.ConstructCasesContainer() : provider.ConstructCommentStreamContainer();
                activity.SupportFragmentManager.BeginTransaction().Replace(ContainerId, fragment).Commit();
            }

            public void ChangeTabBarVisibility(bool visible)
            {
                if (tabBar != null) tabBar.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;
            }

            public void ToggleSideDrawer() => IsSideDrawerOpen = !IsSideDrawerOpen;

            /// <summary>The shell's top app bar: a toolbar made the activity's support action bar (an
            /// AppCompat activity's).</summary>
            void AddActionBar(ViewGroup root)
            {
                if (activity is not AndroidX.AppCompat.App.AppCompatActivity compat) return;
                var toolbar = new AndroidX.AppCompat.Widget.Toolbar(activity);
                root.AddView(toolbar);
                compat.SetSupportActionBar(toolbar);
            }
        }
    }
}
