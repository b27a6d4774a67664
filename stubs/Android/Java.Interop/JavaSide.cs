// Stand-in for the Java virtual machine behind Java.Interop: the Java side of every bound class.
// Java-side stand-ins register a handler per JNI class name ("com/x/Y"); every JniPeerMembers or
// JNIEnv call on that class is handed to it. A call nobody registered does nothing and returns the
// default of its type.
using System.Collections.Concurrent;

namespace Java.Interop
{
    public enum JavaCallKind { Constructor, Instance, Static, GetField, SetField }

    /// <summary>One call crossing to the Java side, with its arguments already turned into objects:
    /// strings as <see cref="string"/>, peers as their managed object, primitives boxed, Java maps and
    /// lists as <see cref="IDictionary{TKey,TValue}"/> / <see cref="IList{T}"/> copies.</summary>
    public sealed class JavaCall
    {
        public JavaCall(JavaCallKind kind, string className, string name, string signature, object? target, object?[] arguments)
        {
            Kind = kind; ClassName = className; Name = name; Signature = signature; Target = target; Arguments = arguments;
        }
        public JavaCallKind Kind { get; }
        /// <summary>JNI class name the binding called through, e.g. "com/x/Y".</summary>
        public string ClassName { get; }
        /// <summary>Java member name ("&lt;init&gt;" for constructors, the field name for fields).</summary>
        public string Name { get; }
        /// <summary>JNI signature: "(Ljava/lang/String;)V" for methods, the field type for fields.</summary>
        public string Signature { get; }
        /// <summary>The object the call is made on (null for static calls).</summary>
        public object? Target { get; }
        /// <summary>The arguments; for a field set, the new value.</summary>
        public object?[] Arguments { get; }
        /// <summary>"name.signature" as the bindings write it.</summary>
        public string Id => Name + "." + Signature;
    }

    /// <summary>Handles a call; returns the result (a string, a peer, a boxed primitive, any object
    /// the Java side keeps) or null for void / Java null.</summary>
    public delegate object? JavaSideHandler(JavaCall call);

    public static class JavaSide
    {
        static readonly ConcurrentDictionary<string, JavaSideHandler> handlers = new();

        /// <summary>Registers the Java-side stand-in of a class (replaces a former one).</summary>
        public static void Register(string jniClassName, JavaSideHandler handler) => handlers[jniClassName] = handler;

        public static void Unregister(string jniClassName) => handlers.TryRemove(jniClassName, out _);

        public static bool IsRegistered(string jniClassName) => handlers.ContainsKey(jniClassName);

        internal static object? Invoke(JavaCallKind kind, string className, string name, string signature, object? target, object?[] args)
        {
            if (!handlers.TryGetValue(className, out var handler)) {
                var own = target == null ? null : JniHandles.ClassNameOf(target);
                if (own == null || !handlers.TryGetValue(own, out handler))
                    return null;
            }
            return handler(new JavaCall(kind, className, name, signature, target, args));
        }

        internal static object? Invoke(JavaCallKind kind, string className, string encodedMember, object? target, Func<int, char, object?> argument)
        {
            string name, signature;
            if (kind == JavaCallKind.Constructor) {
                name = "<init>"; signature = encodedMember;
            } else {
                int dot = encodedMember.IndexOf('.');
                name = encodedMember.Substring(0, dot);
                signature = encodedMember.Substring(dot + 1);
            }
            var types = kind is JavaCallKind.Instance or JavaCallKind.Static or JavaCallKind.Constructor
                ? ParameterTypes(signature).Select(d => d[0] == '[' ? 'L' : d[0]).ToList() : new List<char>();
            var args = new object?[types.Count];
            for (int i = 0; i < types.Count; i++)
                args[i] = argument(i, types[i]);
            return Invoke(kind, className, name, signature, target, args);
        }

        /// <summary>The descriptors of a method signature's parameters ("I", "Ljava/lang/String;", "[B" ...).</summary>
        public static List<string> ParameterTypes(string signature)
        {
            var list = new List<string>();
            int i = signature.IndexOf('(') + 1;
            while (i > 0 && i < signature.Length && signature[i] != ')') {
                int start = i;
                while (signature[i] == '[') i++;
                i = signature[i] == 'L' ? signature.IndexOf(';', i) + 1 : i + 1;
                list.Add(signature.Substring(start, i - start));
            }
            return list;
        }

        internal static unsafe object? Decode(JniArgumentValue* args, int i, char kind)
        {
            var a = args[i];
            return kind switch {
                'Z' => a.z, 'B' => a.b, 'C' => a.c, 'S' => a.s, 'I' => a.i, 'J' => a.j, 'F' => a.f, 'D' => a.d,
                _ => JniHandles.GetJavaSide(a.l),
            };
        }

        internal static T Convert<T>(object? value)
        {
            if (value == null) return default!;
            if (value is T t) return t;
            return (T)System.Convert.ChangeType(value, typeof(T));
        }
    }
}
