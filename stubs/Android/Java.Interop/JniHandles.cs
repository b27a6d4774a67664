// Stand-in for the JVM's reference tables: every JNI handle the bindings see is a key into this
// table of managed objects (peers, strings, arrays, map and list copies, class objects).
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>A Java class object (what FindClass/GetObjectClass hand out).</summary>
    internal sealed class JavaClass
    {
        public JavaClass(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>The Java-side objects the JNI calls reach, keyed by handle.</summary>
    internal static class JniHandles
    {
        sealed class Entry
        {
            public object? Value;
            public bool Local;                 // a local reference: freed by DeleteLocalRef
            public IJavaPeerable? Wrapper;  // the managed peer wrapping a Java-side object
        }

        static readonly object gate = new();
        static readonly Dictionary<IntPtr, Entry> table = new();
        static readonly ConditionalWeakTable<object, StrongBox<IntPtr>> stable = new();
        static readonly Dictionary<string, IntPtr> classes = new();
        static long next = 0x1000;

        static IntPtr Add(object? value, bool local)
        {
            lock (gate) {
                var h = (IntPtr)(next += 4);
                table[h] = new Entry { Value = value, Local = local };
                return h;
            }
        }

        /// <summary>A fresh handle for a peer under construction (bound by SetHandle).</summary>
        public static IntPtr Reserve() => Add(null, false);

        public static object? Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate)
                return table.TryGetValue(handle, out var e) ? (object?)e.Wrapper ?? e.Value : null;
        }

        /// <summary>The Java-side object itself (not the managed wrapper of it).</summary>
        public static object? GetJavaSide(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate)
                return table.TryGetValue(handle, out var e) ? e.Value : null;
        }

        /// <summary>Binds a peer to its handle: the peer is the Java object, or wraps the Java-side object already there.</summary>
        public static void Bind(IntPtr handle, IJavaPeerable peer)
        {
            lock (gate) {
                if (!table.TryGetValue(handle, out var e)) {
                    table[handle] = new Entry { Value = peer };
                    return;
                }
                e.Local = false;
                if (e.Value == null) e.Value = peer;
                else if (!ReferenceEquals(e.Value, peer)) e.Wrapper = peer;
            }
        }

        public static IntPtr NewLocal(object? value) => value == null ? IntPtr.Zero : Add(value, true);

        public static void DeleteLocal(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return;
            lock (gate)
                if (table.TryGetValue(handle, out var e) && e.Local && e.Wrapper == null)
                    table.Remove(handle);
        }

        /// <summary>The handle of an object: its own for peers and kept objects, a new local one for strings and arrays.</summary>
        public static IntPtr ToHandle(object? value)
        {
            switch (value) {
            case null: return IntPtr.Zero;
            case IJavaObject jo when jo.Handle != IntPtr.Zero: return jo.Handle;
            case Java.Lang.Object peer: {
                var h = Reserve();
                peer.SetHandle(h, JniHandleOwnership.DoNotTransfer);
                return h;
            }
            case Java.Lang.Throwable thrown: {
                var h = Reserve();
                thrown.SetHandle(h, JniHandleOwnership.DoNotTransfer);
                return h;
            }
            case string or Array: return NewLocal(value);
            }
            lock (gate) {
                if (stable.TryGetValue(value, out var box)) return box.Value;
                var h = Add(value, false);
                stable.Add(value, new StrongBox<IntPtr>(h));
                return h;
            }
        }

        public static IntPtr Class(string name)
        {
            lock (gate) {
                if (classes.TryGetValue(name, out var h)) return h;
                h = Add(new JavaClass(name), false);
                classes[name] = h;
                return h;
            }
        }

        /// <summary>The JNI class name of an object: the [Register] name of a peer's type, java/lang/String ...</summary>
        public static string? ClassNameOf(object value) => value switch {
            string => "java/lang/String",
            JavaClass => "java/lang/Class",
            _ => RegisteredName(value.GetType()),
        };

        public static string? RegisteredName(Type? type)
        {
            for (; type != null; type = type.BaseType) {
                var reg = type.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null) return reg.Name;
            }
            return null;
        }

        /// <summary>Every JNI name a type answers to: its classes and interfaces.</summary>
        public static IEnumerable<string> RegisteredNames(Type type)
        {
            for (var t = type; t != null; t = t.BaseType) {
                var reg = t.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null) yield return reg.Name;
            }
            foreach (var i in type.GetInterfaces()) {
                var reg = i.GetCustomAttribute<RegisterAttribute>(false);
                if (reg != null) yield return reg.Name;
            }
            yield return "java/lang/Object";
        }

        /// <summary>The managed object for a handle as <typeparamref name="T"/>: the object itself, or a
        /// wrapper (the type's, or its interface's Invoker) made through the (IntPtr, JniHandleOwnership) constructor.</summary>
        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
            => (T?)GetObject(handle, transfer, typeof(T));

        public static object? GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            object? value;
            IJavaPeerable? wrapper;
            lock (gate) {
                if (!table.TryGetValue(handle, out var e)) return null;
                value = e.Value; wrapper = e.Wrapper;
            }
            if (wrapper != null && type.IsInstanceOfType(wrapper)) return wrapper;
            if (value != null && type.IsInstanceOfType(value)) {
                if (value is string or Array && transfer == JniHandleOwnership.TransferLocalRef) DeleteLocal(handle);
                return value;
            }
            if (value == null) return null;
            var made = Wrap(handle, type);
            return made;
        }

        /// <summary>A Java-side value as <typeparamref name="T"/> (wrapping Java-side objects in their peer type).</summary>
        public static T As<T>(object? value)
        {
            if (value == null) return default!;
            if (value is T t) return t;
            if (typeof(IJavaPeerable).IsAssignableFrom(typeof(T)) || typeof(T).IsInterface)
                return (T)GetObject(ToHandle(value), JniHandleOwnership.DoNotTransfer, typeof(T))!;
            return (T)System.Convert.ChangeType(value, typeof(T));
        }

        static object? Wrap(IntPtr handle, Type type)
        {
            var concrete = type;
            if (type.IsInterface || type.IsAbstract) {
                var name = type.FullName + "Invoker";
                concrete = type.Assembly.GetType(name) ?? type.Assembly.GetType(type.Namespace + "." + type.Name + "Invoker");
                if (concrete == null) return null;
            }
            var ctor = concrete.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            if (ctor == null) return null;
            return ctor.Invoke(new object[] { handle, JniHandleOwnership.DoNotTransfer });
        }
    }
}
