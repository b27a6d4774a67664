/*
 * Wraps a Java object that holds two strings, an access token and a refresh token, so that .NET
 * code can read and replace them. Each property getter and setter, and each Component method,
 * calls the matching Java method on the same Java instance through the shared _members table. No
 * value is cached on the managed side, so every read crosses JNI again. Strings travel as JNI
 * local references that are created and freed within each call. The only shown constructor wraps
 * an existing Java reference, and the nested Companion exposes nothing beyond its own class
 * binding.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/SurveyManagementAuthResponse", DoNotGenerateAcw=true)]
    public sealed class SurveyManagementAuthResponse : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the resolved Java class, taken from the shared _members table.
        /// </summary>
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when Java hands an existing object to .NET; transfer decides whether this wrapper
        /// takes over the given reference.
        /// </summary>
        internal SurveyManagementAuthResponse (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {}

        /// <summary>
        /// Lookup table for the Java class and its method IDs, keyed by "name.signature" strings
        /// such as the __id constants below; a key that matches no Java member fails only when it
        /// is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/SurveyManagementAuthResponse", typeof (SurveyManagementAuthResponse));

        /// <summary>
        /// Reads and writes go straight to the Java getter and setter, so a value set here is seen
        /// by Java code holding the same object, and a change made in Java is seen here.
        /// </summary>
        public unsafe string AccessToken {
            [global::Android.Runtime.Register ("getAccessToken", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getAccessToken.()Ljava/lang/String;";
                // A nonvirtual call runs the method declared on this Java class itself and skips
                // any override in a Java subclass.
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetString turns the Java string into a .NET string and releases the local
                // reference; a null Java result comes back as null.
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setAccessToken", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setAccessToken.(Ljava/lang/String;)V";
                // NewString makes a new Java string as a local reference; a null value gives a
                // zero handle, which is passed to Java as a null argument.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    // The release sits in finally so the local reference is freed even when the
                    // Java setter throws; otherwise repeated calls could exhaust the JNI local
                    // reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Works the same way as AccessToken, against the Java getRefreshToken and setRefreshToken
        /// methods.
        /// </summary>
        public unsafe string RefreshToken {
            [global::Android.Runtime.Register ("getRefreshToken", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getRefreshToken.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setRefreshToken", "(Ljava/lang/String;)V", "")]
            set {
                const string __id = "setRefreshToken.(Ljava/lang/String;)V";
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Returns whatever the Java component1 method yields, read fresh on each call, with the
        /// same string conversion and reference release as the getters.
        /// </summary>
        [global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1 ()
        {
            const string __id = "component1.()Ljava/lang/String;";
            global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Same round trip as Component1, against the Java component2 method.
        /// </summary>
        [global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
        public unsafe string Component2 ()
        {
            const string __id = "component2.()Ljava/lang/String;";
            global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }
        /// <summary>
        /// Binds the Java nested Companion class; it declares no callable members here, only what
        /// is needed to wrap a Java reference to it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1034:Nested types should not be visible", Justification = "<Pending>")]
        [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/SurveyManagementAuthResponse$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            internal static new nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion reference; no Java constructor runs.
            /// </summary>
            internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {}

            /// <summary>
            /// Separate lookup table for the nested Java class, whose JNI name uses the $ form for
            /// nested classes.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/SurveyManagementAuthResponse$Companion", typeof (Companion));
        }
    }
}
