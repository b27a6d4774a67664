// Stand-in for Java.Interop's value types: JniArgumentValue, JniObjectReference, JniType,
// IJavaPeerable. Handles are keys into the stand-in's handle table (JniHandles).
using System.Runtime.InteropServices;

namespace Java.Interop
{
    /// <summary>
    /// This stub has constructors only for bool, int, long, float and IntPtr. Java.Interop's
    /// JniArgumentValue also takes sbyte, char, short, double and object references.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] internal bool z;
        [FieldOffset(0)] internal sbyte b;
        [FieldOffset(0)] internal char c;
        [FieldOffset(0)] internal short s;
        [FieldOffset(0)] internal int i;
        [FieldOffset(0)] internal long j;
        [FieldOffset(0)] internal float f;
        [FieldOffset(0)] internal double d;
        [FieldOffset(0)] internal IntPtr l;

        public JniArgumentValue(bool value) { this = default; z = value; }
        public JniArgumentValue(int value) { this = default; i = value; }
        public JniArgumentValue(long value) { this = default; j = value; }
        public JniArgumentValue(float value) { this = default; f = value; }
        public JniArgumentValue(IntPtr value) { this = default; l = value; }
    }

    public enum JniObjectReferenceType { Invalid, Local, Global, WeakGlobal }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle; Type = type;
        }
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
    }

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
        JniPeerMembers JniPeerMembers { get; }
    }

    /// <summary>A Java class: its name and its class object's handle.</summary>
    public sealed class JniType
    {
        public JniType(string name)
        {
            Name = name;
            PeerReference = new JniObjectReference(JniHandles.Class(name), JniObjectReferenceType.Global);
        }
        public string Name { get; }
        public JniObjectReference PeerReference { get; }
    }
}
