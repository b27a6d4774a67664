// Stand-in for Mono.Android's Android.Runtime: attributes, handle ownership, IJavaObject,
// XAPeerMembers, JNINativeWrapper, TypeManager.
using Java.Interop;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, DoNotRegister = 16, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor
        | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
        public string Name { get; }
        public string? Signature { get; set; }
        public string? Connector { get; set; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    /// <summary>The members table the Xamarin bindings create; same as JniPeerMembers.</summary>
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface) : base(jniPeerTypeName, managedPeerType) { }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Java-to-managed callbacks are plain delegates here.</summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static class TypeManager
    {
        /// <summary>Java class names are matched to managed types by their [Register] names here,
        /// so the package tables are only accepted.</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }

        /// <summary>Finds "java/Name:Managed.Type" in a mapping table.</summary>
        public static string? LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var m in mappings) {
                int colon = m.IndexOf(':');
                if (colon == javaType.Length && string.CompareOrdinal(m, 0, javaType, 0, colon) == 0)
                    return m.Substring(colon + 1);
            }
            return null;
        }
    }
}
