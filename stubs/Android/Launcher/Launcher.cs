// Stand-in for the part of the Android system that starts an app: it makes the app's
// [Application] class (through its (IntPtr, JniHandleOwnership) constructor, as the Java side
// does) and runs its OnCreate, then starts activities (the MainLauncher one, one named by its
// registered Java name, or the class an intent names), moving them through OnCreate / OnStart /
// OnResume and, when another comes on top or one finishes, OnPause / OnStop / OnDestroy; a
// LaunchMode.SingleTop activity already on top is handed the intent in OnNewIntent instead. Where an
// activity or application derives from a bound Java class whose Java side is registered
// (JavaSide.Register), that Java side gets the lifecycle call too ("onCreate", ... with the object
// as target), right after the managed one, as the Java superclass would run it. Everything runs on
// the stand-in main thread. Back finishes the top activity's action mode, else goes to its
// OnBackPressed; a finished activity is taken off and the one below resumes. Pull is a person's
// pull down on a shown view; PressActionItem a tap on the action mode bar. DeliverPush hands a push
// message to the app's messaging service (Launcher.Push.cs).
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Android.Host
{
    public static partial class Launcher
    {
        static readonly List<Activity> stack = new();
        static readonly List<Intent> started = new();
        static List<Assembly>? appAssemblies;

        static Launcher()
        {
            Looper.AfterMessage += RemoveFinished;
        }

        /// <summary>The running application (null before StartApplication).</summary>
        public static Application? Application { get; private set; }

        /// <summary>The activities, bottom first; the last is shown.</summary>
        public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToList(); } }

        public static Activity? Top { get { lock (stack) return stack.LastOrDefault(); } }

        /// <summary>Every intent handed to StartActivity, in order.</summary>
        public static IReadOnlyList<Intent> StartedIntents { get { lock (started) return started.ToList(); } }

        /// <summary>The assemblies searched for the app's classes: every assembly beside the program
        /// that references the Android stand-in.</summary>
        public static IReadOnlyList<Assembly> AppAssemblies => appAssemblies ??= FindAppAssemblies();

        /// <summary>Starts the app's [Application] class (the most derived one) once for the process
        /// and returns it.</summary>
        public static Application StartApplication()
        {
            if (Application != null) return Application;
            var candidates = AppAssemblies.SelectMany(Types)
                .Where(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract
                    && t.GetCustomAttribute<ApplicationAttribute>(false) != null)
                .ToList();
            var type = candidates.FirstOrDefault(t => !candidates.Any(o => o != t && t.IsAssignableFrom(o)))
                ?? throw new InvalidOperationException("No class with [Application] in " + string.Join(", ", AppAssemblies.Select(a => a.GetName().Name)));
            return MainThread.RunAndWait(() => {
                if (Application != null) return Application;
                var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null)
                    ?? throw new MissingMethodException(type.FullName, ".ctor(IntPtr, JniHandleOwnership)");
                var app = (Application)ctor.Invoke(new object[] { JniHandles.Reserve(), JniHandleOwnership.DoNotTransfer });
                Android.App.Application.SetCurrent(app);
                app.Attach();
                Application = app;
                app.OnCreate();
                JavaSuper(app, typeof(Application), "onCreate", "()V");
                return app;
            });
        }

        /// <summary>Starts the application and its MainLauncher activity.</summary>
        public static Activity LaunchMain()
        {
            var type = ActivityTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>(false)?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity with MainLauncher = true");
            return Launch(type);
        }

        /// <summary>Starts the application and the activity registered under that Java name
        /// ([Register] or [Activity(Name = ...)], e.g. "com.x.ShellActivity").</summary>
        public static Activity Launch(string javaName)
        {
            var type = ActivityTypes().FirstOrDefault(t => JavaNames(t).Contains(javaName))
                ?? throw new InvalidOperationException("No activity named " + javaName);
            return Launch(type);
        }

        /// <summary>Starts the application and an activity of the given class, and waits until it is resumed.</summary>
        static Activity Launch(Type activityType)
        {
            StartApplication();
            return MainThread.RunAndWait(() => StartNow(activityType, new Intent(Application!, activityType)));
        }

        /// <summary>What StartActivity does: records the intent; one naming an activity class is started on the main thread.</summary>
        internal static void Start(Intent intent)
        {
            lock (started) started.Add(intent);
            var type = intent.ComponentType;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
                MainThread.Post(() => StartNow(type, intent));
        }

        static Activity StartNow(Type type, Intent intent)
        {
            var previous = Top;
            if (previous != null) Step(previous, "OnPause", "onPause", "()V");
            if (previous?.GetType() == type && type.GetCustomAttribute<ActivityAttribute>(false)?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop) {
                Step(previous, "OnNewIntent", "onNewIntent", "(Landroid/content/Intent;)V", intent);
                Step(previous, "OnResume", "onResume", "()V");
                return previous;
            }
            var activity = (Activity)Activator.CreateInstance(type)!;
            activity.Attach();
            activity.Intent = intent;
            lock (stack) stack.Add(activity);
            Step(activity, "OnCreate", "onCreate", "(Landroid/os/Bundle;)V", (Bundle?)null);
            Step(activity, "OnStart", "onStart", "()V");
            Step(activity, "OnResume", "onResume", "()V");
            if (previous != null) Step(previous, "OnStop", "onStop", "()V");
            return activity;
        }

        /// <summary>Presses back: a shown action mode is finished first, as the window does; else the
        /// top activity's OnBackPressed on the main thread (finishing it brings the one below back).</summary>
        public static void Back()
        {
            MainThread.RunAndWait(() => { if (Top?.ActionMode is { } mode) mode.Finish(); else Top?.OnBackPressed(); });
            MainThread.WaitIdle();
        }

        /// <summary>A person's tap on an item of the top activity's action mode bar.</summary>
        public static void PressActionItem(int itemId)
        {
            MainThread.RunAndWait(() => (Top?.ActionMode as Android.Views.ActionModeImpl)?.Click(itemId));
            MainThread.WaitIdle();
        }

        /// <summary>A person's pull down on a shown view: the nearest pull-to-refresh layout holding it
        /// takes the gesture (see UltraPullToRefresh/PtrJavaSide.cs).</summary>
        public static void Pull(Android.Views.View view)
        {
            MainThread.RunAndWait(() => {
                if (!view.IsShown) return;
                for (var v = view; v != null && !UltraPullToRefresh.PtrJavaSide.Pull(v); v = v.Parent as Android.Views.View) { }
            });
            MainThread.WaitIdle();
        }

        /// <summary>Finishes and destroys every activity (the application stays, as the process does).</summary>
        public static void FinishAll()
        {
            MainThread.RunAndWait(() => {
                foreach (var a in Activities.AsEnumerable().Reverse()) {
                    a.Finish();
                    Destroy(a, resumed: a == Top);
                }
            });
        }

        /// <summary>After every main-thread message: activities that finished are paused, stopped and
        /// destroyed; the one below a finished top resumes.</summary>
        static void RemoveFinished()
        {
            foreach (var a in Activities.Where(a => a.IsFinishing).Reverse().ToList()) {
                bool wasTop = a == Top;
                if (wasTop) Step(a, "OnPause", "onPause", "()V");
                lock (stack) stack.Remove(a);
                if (wasTop && Top is Activity below) {
                    Step(below, "OnStart", "onStart", "()V");
                    Step(below, "OnResume", "onResume", "()V");
                }
                Destroy(a, resumed: false);
            }
        }

        static void Destroy(Activity a, bool resumed)
        {
            if (resumed) Step(a, "OnPause", "onPause", "()V");
            Step(a, "OnStop", "onStop", "()V");
            Step(a, "OnDestroy", "onDestroy", "()V");
            lock (stack) stack.Remove(a);
        }

        /// <summary>One lifecycle step: the managed callback, then the Java side of the bound class below it.</summary>
        static void Step(Activity activity, string method, string javaName, string signature, params object?[] args)
        {
            var m = typeof(Activity).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)!;
            try {
                m.Invoke(activity, args.Length == 0 ? null : args);
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
            }
            JavaSuper(activity, typeof(Activity), javaName, signature, args);
        }

        /// <summary>Hands a lifecycle call to the Java side registered for the nearest bound Java class of the object.</summary>
        static void JavaSuper(object target, Type stop, string name, string signature, params object?[] args)
        {
            for (var t = target.GetType(); t != null && t != stop; t = t.BaseType) {
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null && reg.DoNotGenerateAcw && JavaSide.IsRegistered(reg.Name)) {
                    JavaSide.Invoke(JavaCallKind.Instance, reg.Name, name, signature, target, args);
                    return;
                }
            }
        }

        static IEnumerable<Type> ActivityTypes() =>
            AppAssemblies.SelectMany(Types).Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract);

        static IEnumerable<string> JavaNames(Type t)
        {
            var reg = t.GetCustomAttribute<RegisterAttribute>(false);
            if (reg != null) yield return reg.Name.Replace('/', '.');
            var name = t.GetCustomAttribute<ActivityAttribute>(false)?.Name;
            if (name != null) yield return name;
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null)!; }
        }

        static List<Assembly> FindAppAssemblies()
        {
            var self = typeof(Launcher).Assembly.GetName().Name;
            var list = new List<Assembly>();
            foreach (var path in Directory.GetFiles(AppContext.BaseDirectory, "*.dll")) {
                try {
                    using var stream = File.OpenRead(path);
                    using var pe = new PEReader(stream);
                    if (!pe.HasMetadata) continue;
                    var md = pe.GetMetadataReader();
                    if (!md.IsAssembly) continue;
                    if (!md.AssemblyReferences.Any(r => md.GetString(md.GetAssemblyReference(r).Name) == self)) continue;
                    list.Add(Assembly.Load(AssemblyName.GetAssemblyName(path)));
                } catch (BadImageFormatException) {
                } catch (FileLoadException) {
                }
            }
            return list;
        }
    }
}

namespace Android.App
{
    public partial class Application
    {
        /// <summary>Makes the started application the one Application.Context answers.</summary>
        internal static void SetCurrent(Application app) => context = app;
    }
}
