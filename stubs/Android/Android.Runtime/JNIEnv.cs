// Stand-in for Mono.Android's Android.Runtime.JNIEnv and JValue: strings, arrays and objects get
// handles from the stand-in's handle table; method calls by method id go to the Java-side
// stand-ins (Java.Interop.JavaSide).
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>A JNI argument: Java.Interop's JniArgumentValue union, which the calls below read it as.</summary>
    public struct JValue
    {
        readonly JniArgumentValue value;

        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }
        public JValue(IJavaObject? value) { this.value = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle); }
    }

    public static class JNIEnv
    {
        sealed record MethodId(string ClassName, string Member);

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
        /// <summary>
        /// Does nothing in this stub, unlike Mono.Android, where it deletes the JNI global
        /// reference.
        /// </summary>
        public static void DeleteGlobalRef(IntPtr handle) { }
        /// <summary>
        /// Returns the same handle in this stub, unlike Mono.Android, which creates a separate
        /// global reference that must be deleted on its own.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr ToLocalJniHandle(IJavaObject? value) => value == null ? IntPtr.Zero : JniHandles.ToHandle(value);

        static string ClassNameAt(IntPtr handle)
            => (JniHandles.GetJavaSide(handle) is { } o ? JniHandles.ClassNameOf(o) : null) ?? "java/lang/Object";

        public static IntPtr GetObjectClass(IntPtr handle) => JniHandles.Class(ClassNameAt(handle));

        public static string GetClassNameFromInstance(IntPtr handle) => ClassNameAt(handle).Replace('/', '.');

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

        /// <summary>
        /// Every name and signature gets an id here, even one with no matching method, whereas
        /// Mono.Android's GetMethodID throws when the method is not found.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr klass, string name, string signature)
        {
            var className = (JniHandles.GetJavaSide(klass) as JavaClass)?.Name ?? "java/lang/Object";
            var id = new MethodId(className, name + "." + signature);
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
            var values = (JniArgumentValue*)args;
            return JavaSide.Invoke(JavaCallKind.Instance, m.ClassName, m.Member, JniHandles.GetJavaSide(handle), (i, c) => JavaSide.Decode(values, i, c));
        }

        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId) => Call(handle, methodId, null);
        public static unsafe void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args) => Call(handle, methodId, args);
        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<bool>(Call(handle, methodId, null));
        public static unsafe bool CallBooleanMethod(IntPtr handle, IntPtr methodId, JValue* args) => JavaSide.Convert<bool>(Call(handle, methodId, args));
        public static unsafe int CallIntMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<int>(Call(handle, methodId, null));
        public static unsafe long CallLongMethod(IntPtr handle, IntPtr methodId) => JavaSide.Convert<long>(Call(handle, methodId, null));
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
