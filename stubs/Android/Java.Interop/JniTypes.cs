// Stand-in for Java.Interop's value types: JniArgumentValue, JniObjectReference, JniType,
// IJavaPeerable. Handles are keys into the stand-in's handle table (JniHandles).
using System.Runtime.InteropServices;

namespace Java.Interop
{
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
        public JniArgumentValue(sbyte value) { this = default; b = value; }
        public JniArgumentValue(char value) { this = default; c = value; }
        public JniArgumentValue(short value) { this = default; s = value; }
        public JniArgumentValue(int value) { this = default; i = value; }
        public JniArgumentValue(long value) { this = default; j = value; }
        public JniArgumentValue(float value) { this = default; f = value; }
        public JniArgumentValue(double value) { this = default; d = value; }
        public JniArgumentValue(IntPtr value) { this = default; l = value; }
        public JniArgumentValue(JniObjectReference value) { this = default; l = value.Handle; }
        public JniArgumentValue(IJavaPeerable? value) { this = default; l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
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
        public bool IsValid => Handle != IntPtr.Zero;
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
