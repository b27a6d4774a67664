/*
 * Answers the binding layer's requests for legacy screens. It builds the cases and comment stream
 * fragments, stores the chosen module in preferences, and offers fragment lifecycle callbacks only
 * to hosts of the global UI.
 */
using AndroidX.Fragment.App;
using static Jalvenex.LegacyUI.Droid.Shell.ShellNavHost;
using Feature.Cases.Droid;
using Feature.Cases.Droid.List;
using PlatformSDK.Droid.GlobalUI;
using Java.Lang;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Services;
using Android.Content;
using Jalvenex.Shared.Models.Shared;
using Feature.CommentsStream.Droid.List;

namespace Jalvenex.Droid;

public class LegacyViewProvider : Java.Lang.Object, JalvenexAndroidBinding.ILegacyViewProvider
{
    public Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractor MainTabsInteractor { get; set; }

    public Fragment ConstructCasesContainer()
    {
        return new CasesFragment();
    }

    public Fragment ConstructCommentStreamContainer()
    {
        return new CommentStreamContainerFragment();
    }

    public void OnModuleSelected(int module)
    {
        // The integer is cast straight to PrimaryModule, so the caller's numbering must match that
        // enum.
        Dependency.Resolve<PreferencesService>().SelectedModule = (PrimaryModule)module;
    }

    /// <summary>
    /// A context that is not a GlobalUIHost yields null, so such a context gets no handler.
    /// </summary>
    public FragmentManager.FragmentLifecycleCallbacks FragmentLifecycleCallbacks(Android.Content.Context context) =>
        context is GlobalUIHost host
        ? new ShellNavHostHandler(uiManager: host.UIManager)
        : default;
}
