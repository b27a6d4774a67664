// Glues a managed view model to a native (Kotlin) one through 021_Glue and shows a property change
// and function calls crossing over. The Android host's part (asking for a view model, the Kotlin
// code touching it, running the main looper, clearing it) is played through the stand-ins.
using System.Reactive.Subjects;
using Glue.Droid.Setup;
using Glue.Registrar;
using GlueToolsBinding.JavaSide;
using GlueExample.Native.JavaSide;

namespace GlueExample.Shared
{
    /// <summary>The managed view model: same name as the native one.</summary>
    public class CounterViewModel
    {
        public BehaviorSubject<string> Title { get; } = new("");
        public Action<string>? ShowMessage { get; set; }
        public int Clicks { get; private set; }

        public void Increment()
        {
            Clicks++;
            Title.OnNext($"Clicked {Clicks} time(s)");
            ShowMessage?.Invoke($"managed Increment ran, clicks = {Clicks}");
        }
    }
}

namespace GlueExample
{
    /// <summary>The caller's setup: registers the view model pair.</summary>
    public class ExampleGlueSetup : GlueSetupBase
    {
        public override void RegisterViewModels(TypeRegistrationsBuilder builder)
            => builder.Register<Native.CounterViewModel, Shared.CounterViewModel>();
    }

    public static class Program
    {
        public static void Main()
        {
            global::Glue.Glue.Instance.Initialize(new ExampleGlueSetup());

            // Android's ViewModelProvider asks the glue factory for the Kotlin view model.
            var native = (Native.CounterViewModel)GlueNativeJavaSide.CreateViewModel("com/gluetools/example/CounterViewModel");
            var managed = (Shared.CounterViewModel)native.ManagedViewModel!;
            var kotlin = CounterViewModelKt.Of(native);
            RunMainLooper();
            Console.WriteLine($"native {native.GetType().FullName} glued to managed {managed.GetType().FullName}");

            // Kotlin sets the title: the managed view model sees it.
            kotlin.Title.Value = new Java.Lang.String("typed on Android");
            Console.WriteLine($"Kotlin set title      -> managed Title = \"{managed.Title.Value}\"");

            // Managed code sets the title: LiveData gets it on the main looper.
            managed.Title.OnNext("set by managed code");
            RunMainLooper();
            Console.WriteLine($"managed set title     -> Kotlin title  = \"{kotlin.Title.Value}\"");

            // Kotlin calls its increment lambda: the managed Increment runs, which calls the
            // managed ShowMessage delegate, glued to the Kotlin showMessage.
            kotlin.Increment!.Invoke();
            RunMainLooper();
            Console.WriteLine($"Kotlin increment()    -> managed Clicks = {managed.Clicks}, Kotlin title = \"{kotlin.Title.Value}\"");
            Console.WriteLine($"managed ShowMessage   -> Kotlin messages: {string.Join("; ", kotlin.Messages)}");

            // Android clears the view model: the glue lets go.
            GlueNativeJavaSide.Clear(native);
            Console.WriteLine($"cleared               -> native ManagedViewModel = {(native.ManagedViewModel == null ? "null" : "kept")}");
        }

        /// <summary>What Android's main looper does between two events: runs what was posted to it.</summary>
        static void RunMainLooper() => AndroidX.Arch.Core.Executor.ArchTaskExecutor.Instance.RunPendingMainThreadTasks();
    }
}
