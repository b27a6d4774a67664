// Stand-in for the app's Kotlin module as a whole: registers the Java side of each of its classes
// that 027's bindings call (JavaSide.Register by JNI class name). The launcher's host calls this
// before it starts the app.
namespace KotlinModule
{
    public static class KotlinSide
    {
        /// <summary>Registers every Kotlin class stand-in (again: replaces the former handlers).</summary>
        public static void Register()
        {
            SetupKtSide.Register();
            SecureStorageSide.Register();
            AuthProxySide.Register();
            PendoSide.Register();
            MainActivitySide.Register();
        }
    }
}
