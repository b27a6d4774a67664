// Starts the app as Android would and prints what its first screen shows: the legacy shell, which
// without a stored session is the login screen (the launcher activity, MainJalvenexActivity,
// expects the Kotlin module's sign-in to have run):
//   dotnet run --project example -- https://127.0.0.1:5443
// (the server from `dotnet run --project stubs/Server -- --port 5443`).
using Android.Host;
using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core.Config;

if (args.Length != 1) {
    Console.Error.WriteLine("usage: Example <server address, e.g. https://127.0.0.1:5443>");
    return 2;
}

// The host registers the Kotlin module's Java side before the app's classes run.
KotlinModule.KotlinSide.Register();
Launcher.StartApplication();
// The app's own setting for its server (what config_props holds by default).
MainThread.RunAndWait(() => Dependency.Resolve<RuntimeConfigurator>().SetSetting(ConfigKeys.BaseUrlKey, args[0]));
Launcher.Launch("com.syravex.xm.jalvenex.ShellActivity");
MainThread.WaitIdle();
Console.Write(Launcher.Describe());
return 0;
