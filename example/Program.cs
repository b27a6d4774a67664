// Starts the app as Android would and prints what its first screen shows: the launcher activity,
// MainJalvenexActivity, on the Kotlin shell, holding the cases container. With no stored session
// the Kotlin module's sign-in step runs first, with the credentials the host gives it (here the
// environment's JALVENEX_USER / JALVENEX_PASSWORD, else the server's seed user):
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
if (Environment.GetEnvironmentVariable("JALVENEX_USER") is not { Length: > 0 })
    KotlinModule.SignInSide.Credentials = ("anna.berg@example.com", "Passw0rd!");
var app = Launcher.StartApplication();
// The app's own setting for its server (what config_props holds by default), once the app has
// written those defaults (its start writes them in the background).
MainThread.WaitUntil(() => app.GetSharedPreferences("SharedPreferencesConfigurator", Android.Content.FileCreationMode.Private)!.Contains("version"));
MainThread.RunAndWait(() => Dependency.Resolve<RuntimeConfigurator>().SetSetting(ConfigKeys.BaseUrlKey, args[0]));
// Push registration goes to the selected environment (placeholder hosts): this server too.
Jalvenex.Shared.Constants.DebugPresetRemotes.SelectedEnvironment = new PlatformSDK.Core.Environment("Local", args[0]);
var main = Launcher.LaunchMain();
MainThread.WaitIdle();
Console.WriteLine(main.GetType().Name + " shows " + KotlinModule.MainActivitySide.Current?.Shown?.GetType().Name);
Console.Write(Launcher.Describe());
return 0;
