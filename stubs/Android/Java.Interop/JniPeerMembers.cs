// Stand-in for Java.Interop.JniPeerMembers: the members table of a bound Java class. Every call is
// handed to the Java-side stand-in registered for the class name (JavaSide.Register); with none
// registered a call does nothing and returns the default of its type.
namespace Java.Interop
{
    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }

        internal unsafe object? Call(JavaCallKind kind, string member, object? target, JniArgumentValue* args)
            => JavaSide.Invoke(kind, JniPeerTypeName, member, target, (i, c) => JavaSide.Decode(args, i, c));

        internal static object? Target(IJavaPeerable? self)
            => self == null ? null : JniHandles.GetJavaSide(self.PeerReference.Handle) ?? self;

        internal static JniObjectReference Ref(object? value)
            => new JniObjectReference(JniHandles.ToHandle(value), JniObjectReferenceType.Local);
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers m;
        internal JniInstanceMethods(JniPeerMembers members) { m = members; }

        /// <summary>Makes the handle of a new Java object; the constructor itself runs in FinishCreateInstance.</summary>
        public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            => new JniObjectReference(JniHandles.Reserve(), JniObjectReferenceType.Local);

        /// <summary>
        /// FinishCreateInstance only hands the constructor signature and arguments to the
        /// registered Java side. The handle it works on is just a reserved table slot.
        /// Java.Interop's StartCreateInstance instead uses the signature, type and arguments to
        /// allocate the Java object through JNI.
        /// </summary>
        public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            => m.Call(JavaCallKind.Constructor, constructorSignature, self, parameters);

        unsafe object? Call(string id, IJavaPeerable self, JniArgumentValue* p) => m.Call(JavaCallKind.Instance, id, JniPeerMembers.Target(self), p);

        /// <summary>
        /// Virtual, nonvirtual and abstract calls all take one path in this stub, so the Java side
        /// always sees a plain instance call on the object. In Java.Interop the nonvirtual forms
        /// call the method as declared on this class, even where a subclass overrides it.
        /// </summary>
        public unsafe void InvokeVirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* p) => Call(id, self, p);
        public unsafe void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* p) => Call(id, self, p);
        public unsafe void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* p) => Call(id, self, p);

        public unsafe bool InvokeVirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<bool>(Call(id, self, p));
        public unsafe bool InvokeNonvirtualBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<bool>(Call(id, self, p));
        public unsafe bool InvokeAbstractBooleanMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<bool>(Call(id, self, p));

        public unsafe int InvokeVirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<int>(Call(id, self, p));
        public unsafe int InvokeAbstractInt32Method(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<int>(Call(id, self, p));

        public unsafe long InvokeVirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<long>(Call(id, self, p));
        public unsafe long InvokeNonvirtualInt64Method(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<long>(Call(id, self, p));
        public unsafe long InvokeAbstractInt64Method(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<long>(Call(id, self, p));

        public unsafe float InvokeVirtualSingleMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<float>(Call(id, self, p));
        public unsafe float InvokeNonvirtualSingleMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JavaSide.Convert<float>(Call(id, self, p));

        public unsafe JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JniPeerMembers.Ref(Call(id, self, p));
        public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JniPeerMembers.Ref(Call(id, self, p));
        public unsafe JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* p) => JniPeerMembers.Ref(Call(id, self, p));
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers m;
        internal JniStaticMethods(JniPeerMembers members) { m = members; }

        unsafe object? Call(string id, JniArgumentValue* p) => m.Call(JavaCallKind.Static, id, null, p);

        public unsafe void InvokeVoidMethod(string id, JniArgumentValue* p) => Call(id, p);
        public unsafe bool InvokeBooleanMethod(string id, JniArgumentValue* p) => JavaSide.Convert<bool>(Call(id, p));
        public unsafe JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* p) => JniPeerMembers.Ref(Call(id, p));
    }

    public sealed class JniInstanceFields
    {
        readonly JniPeerMembers m;
        internal JniInstanceFields(JniPeerMembers members) { m = members; }

        object? Get(string id, IJavaPeerable self) => JavaSide.Invoke(JavaCallKind.GetField, m.JniPeerTypeName, id, JniPeerMembers.Target(self), (i, c) => null);
        void Set(string id, IJavaPeerable self, object? value)
        {
            int dot = id.IndexOf('.');
            JavaSide.Invoke(JavaCallKind.SetField, m.JniPeerTypeName, id.Substring(0, dot), id.Substring(dot + 1), JniPeerMembers.Target(self), new[] { value });
        }

        public int GetInt32Value(string id, IJavaPeerable self) => JavaSide.Convert<int>(Get(id, self));
        public JniObjectReference GetObjectValue(string id, IJavaPeerable self) => JniPeerMembers.Ref(Get(id, self));
        public void SetValue(string id, IJavaPeerable self, int value) => Set(id, self, value);
        public void SetValue(string id, IJavaPeerable self, JniObjectReference value) => Set(id, self, JniHandles.Get(value.Handle));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers m;
        internal JniStaticFields(JniPeerMembers members) { m = members; }

        object? Get(string id) => JavaSide.Invoke(JavaCallKind.GetField, m.JniPeerTypeName, id, null, (i, c) => null);
        void Set(string id, object? value)
        {
            int dot = id.IndexOf('.');
            JavaSide.Invoke(JavaCallKind.SetField, m.JniPeerTypeName, id.Substring(0, dot), id.Substring(dot + 1), null, new[] { value });
        }

        public bool GetBooleanValue(string id) => JavaSide.Convert<bool>(Get(id));
        public JniObjectReference GetObjectValue(string id) => JniPeerMembers.Ref(Get(id));
        public void SetValue(string id, bool value) => Set(id, value);
    }
}
