// Stand-in for the Kotlin module's MainApplication (com/syravex/dakshaandroid/MainApplication),
// the Java superclass of the app's application class: its onCreate keeps the application, the
// context the module's services run in.
using Android.App;
using Java.Interop;

namespace KotlinModule
{
    public static class MainApplicationSide
    {
        public const string ClassName = "com/syravex/dakshaandroid/MainApplication";

        /// <summary>The application whose MainApplication.onCreate ran (null before).</summary>
        public static Application? Application { get; private set; }

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        static object? Handle(JavaCall call)
        {
            if (call.Name == "onCreate" && call.Target is Application app) Application = app;
            return null;
        }
    }
}
