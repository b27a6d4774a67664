using System;

using Android.App;
using Android.Runtime;
using Jalvenex.LegacyUI.Droid;
using Java.Lang;

namespace Jalvenex.Droid;

[Application]
public class AndroidApplication : LegacyAndroidApplication
{
    /// <summary>
    /// One instance for the whole process; MainJalvenexActivity passes this same object to its UI
    /// manager, so MainTabsInteractor set here is visible there.
    /// </summary>
    public static LegacyViewProvider LegacyViewProvider { get; } = new LegacyViewProvider();

    public AndroidApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
        // Dummy to make sure this module responsbile of launching the app uses the Android string from Droid module
        var ref_ = Resource.Id.toolbar_shell_container;
    }

    public override void OnCreate()
    {
        base.OnCreate();
        // Registration runs after base.OnCreate, so the binding sees the single static provider
        // that every activity shares.
        JalvenexAndroidBinding.SetupKt.RegisterLegacyViewProvider(LegacyViewProvider);
    }
}
