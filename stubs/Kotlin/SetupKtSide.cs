// Stand-in for the Kotlin module's SetupKt (com/syravex/dakshaandroid/SetupKt): keeps the
// LegacyViewProvider the app registers and hands out the module's secure
// storage (one SecureStorageImpl for the process).
using Java.Interop;
using JalvenexAndroidBinding;

namespace KotlinModule
{
    public static class SetupKtSide
    {
        public const string ClassName = "com/syravex/dakshaandroid/SetupKt";

        /// <summary>The name of the store SetupKt's secure storage keeps its values under.</summary>
        public const string SecureStoreName = "secure_storage";

        static readonly object gate = new();
        static object? secureStorage;

        /// <summary>The provider the app registered (null before).</summary>
        public static ILegacyViewProvider? LegacyViewProvider { get; private set; }

        internal static void Register() => JavaSide.Register(ClassName, Handle);

        static object? Handle(JavaCall call)
        {
            switch (call.Name) {
            case "registerLegacyViewProvider":
                LegacyViewProvider = (ILegacyViewProvider?)call.Arguments[0];
                return null;
            case "secureStorageImplementation":
                lock (gate) return secureStorage ??= SecureStorageSide.Open(SecureStoreName);
            default:
                return null;
            }
        }

        /// <summary>The value SetupKt's secure storage holds for a key (null when none).</summary>
        public static string? SecureValue(string key) => SecureStorageSide.Open(SecureStoreName).Get(key);
    }
}
