// Stand-in for Mono.Android's Android.Runtime.JNIEnv and JValue: strings, arrays and objects get
// handles from the stand-in's handle table; method calls by method id go to the Java-side
// stand-ins (Java.Interop.JavaSide).
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public struct JValue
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

        public JValue(bool value) { this = default; z = value; }
        public JValue(sbyte value) { this = default; b = value; }
        public JValue(char value) { this = default; c = value; }
        public JValue(short value) { this = default; s = value; }
        public JValue(int value) { this = default; i = value; }
        public JValue(long value) { this = default; j = value; }
        public JValue(float value) { this = default; f = value; }
        public JValue(double value) { this = default; d = value; }
        public JValue(IntPtr value) { this = default; l = value; }
        public JValue(IJavaObject? value) { this = default; l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNIEnv
    {
        sealed record MethodId(string ClassName, string Name, string Signature);

        static readonly object gate = new();
        static readonly Dictionary<IntPtr, MethodId> methods = new();
        static readonly Dictionary<MethodId, IntPtr> methodIds = new();

        public static IntPtr NewString(string? text) => JniHandles.NewLocal(text);

        public static string? GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var s = JniHandles.GetJavaSide(value)?.ToString();
            if (transfer == JniHandleOwnership.TransferLocalRef) JniHandles.DeleteLocal(value);
            return s;
        }

        public static void DeleteLocalRef(IntPtr handle) => JniHandles.DeleteLocal(handle);
        public static void DeleteGlobalRef(IntPtr handle) { }
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value == null ? IntPtr.Zero : JniHandles.ToHandle(value);

        public static IntPtr FindClass(string className) => JniHandles.Class(className);

        public static IntPtr GetObjectClass(IntPtr handle)
        {
            var o = JniHandles.GetJavaSide(handle);
            return JniHandles.Class((o == null ? null : JniHandles.ClassNameOf(o)) ?? "java/lang/Object");
        }

        public static string GetClassNameFromInstance(IntPtr handle)
        {
            var o = JniHandles.GetJavaSide(handle);
            return ((o == null ? null : JniHandles.ClassNameOf(o)) ?? "java/lang/Object").Replace('/', '.');
        }

        public static bool IsInstanceOf(IntPtr handle, IntPtr klass)
        {
            var o = JniHandles.GetJavaSide(handle);
            if (o == null || JniHandles.GetJavaSide(klass) is not JavaClass c) return false;
            if (o is string) return c.Name is "java/lang/String" or "java/lang/Object" or "java/lang/CharSequence";
            // An object kept by a Java-side stand-in is taken as implementing what it is asked for.
            if (o is not IJavaObject) return true;
            return JniHandles.RegisteredNames(o.GetType()).Contains(c.Name);
        }

        public static string GetJniName(Type type) => JniHandles.RegisteredName(type) ?? "java/lang/Object";

        public static IntPtr GetMethodID(IntPtr klass, string name, string signature)
        {
            var className = (JniHandles.GetJavaSide(klass) as JavaClass)?.Name ?? "java/lang/Object";
            var id = new MethodId(className, name, signature);
            lock (gate) {
                if (methodIds.TryGetValue(id, out var h)) return h;
                h = (IntPtr)(methods.Count + 1);
                methods[h] = id;
                methodIds[id] = h;
                return h;
            }
        }

        static unsafe object? Call(IntPtr handle, IntPtr methodId, JValue* args)
        {
            MethodId m;
            lock (gate) m = methods[methodId];
            var types = JavaSide.ParameterTypes(m.Signature);
            var values = new object?[types.Count];
            for (int k = 0; k < types.Count; k++) {
                var a = args[k];
                values[k] = types[k] switch {
                    'Z' => a.z, 'B' => a.b, 'C' => a.c, 'S' => a.s, 'I' => a.i, 'J' => a.j, 'F' => a.f, 'D' => a.d,
                    _ => JniHandles.GetJavaSide(a.l),
                };
            }
            return JavaSide.Invoke(JavaCallKind.Instance, m.ClassName, m.Name, m.Signature, JniHandles.GetJavaSide(handle), values);
        }

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId) => Call(handle, methodId, null);
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args) => Call(handle, methodId, args);
        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<bool>(Call(handle, methodId, null));
        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId, JValue* args) => JavaSide.Convert<bool>(Call(handle, methodId, args));
        public static unsafe int CallIntMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<int>(Call(handle, methodId, null));
        public static unsafe int CallIntMethod(IntPtr handle, IntPtr methodId, JValue* args) => JavaSide.Convert<int>(Call(handle, methodId, args));
        public static unsafe long CallLongMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<long>(Call(handle, methodId, null));
        public static unsafe long CallLongMethod(IntPtr handle, IntPtr methodId, JValue* args) => JavaSide.Convert<long>(Call(handle, methodId, args));
        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId) => JniHandles.ToHandle(Call(handle, methodId, null));
        public static unsafe IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId, JValue* args) => JniHandles.ToHandle(Call(handle, methodId, args));

        /// <summary>A Java array copy of a managed array.</summary>
        public static IntPtr NewArray<T>(T[]? array) => array == null ? IntPtr.Zero : JniHandles.NewLocal(array.Clone());

        /// <summary>A managed array of <paramref name="elementType"/> from a Java array.</summary>
        public static Array? GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            var source = JniHandles.GetJavaSide(handle) as System.Collections.IEnumerable;
            if (transfer == JniHandleOwnership.TransferLocalRef) JniHandles.DeleteLocal(handle);
            if (source == null) return null;
            var items = source.Cast<object?>().ToList();
            var result = Array.CreateInstance(elementType, items.Count);
            for (int k = 0; k < items.Count; k++)
                result.SetValue(items[k], k);
            return result;
        }

        /// <summary>Copies a Java array into a managed one.</summary>
        public static void CopyArray<T>(IntPtr source, T[] destination)
        {
            if (JniHandles.GetJavaSide(source) is Array a)
                Array.Copy(a, destination, Math.Min(a.Length, destination.Length));
        }

        /// <summary>Copies a managed array into a Java array.</summary>
        public static void CopyArray<T>(T[] source, IntPtr destination)
        {
            if (JniHandles.GetJavaSide(destination) is Array a)
                Array.Copy(source, a, Math.Min(a.Length, source.Length));
        }
    }
}
