/*
 * Wraps a Java MfaState object so .NET code can create one and read its six values through JNI.
 * Each call into Java goes through the static _members table. That table binds the Java class name
 * to this type and finds each Java method by its name and signature. Instances come from one of
 * three places: one of the two public constructors, the internal handle constructor when an
 * existing Java reference is wrapped, or Copy, which asks the Java object for a new MfaState with
 * all six values supplied. Strings sent to Java become local references, and each call releases
 * them before it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Mfa.Viewmodel
{
    /// <summary>
    /// Register ties this type to the named Java class. DoNotGenerateAcw means no Java callable
    /// wrapper is produced for it, so the Java class must already exist in the app. The class is
    /// sealed, so GetType() in the constructors is always MfaState.
    /// </summary>
    [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/mfa/viewmodel/MfaState", DoNotGenerateAcw=true)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2045:DynamicallyAccessedMembersAttribute is missing", Justification="This class is a C# peer to the `com.syravex.jalvenex_shared.mfa.viewmodel.MfaState` Java class.")]
    public sealed class MfaState : global::Java.Lang.Object {
        /// <summary>
        /// Returns the JNI handle of the Java class that _members resolved. The new modifier hides
        /// the base member of the same name, so lookups made through this type use MfaState's Java
        /// class.
        /// </summary>
        internal static new nint class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the shared member table to the base Java.Lang.Object, which uses it for handle and
        /// type bookkeeping. It is hidden from the debugger and from editor completion.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports the Java class handle and managed type this peer is
        /// bound to, for use by the base Java.Lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists instead of creating a Java object. The
        /// transfer argument says whether the reference passed in is taken over or copied. The
        /// runtime uses this path when Java hands back an MfaState, as in Copy's GetObject call.
        /// </summary>
        internal MfaState (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Built once for the type and shared by all instances. It caches the Java class and every
        /// method ID looked up by the __id strings below, so each Java method is resolved only on
        /// its first call.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/mfa/viewmodel/MfaState", typeof (MfaState));

        /// <summary>
        /// <para>Constructs a new instance of <c>MfaState</c>.</para>
        /// </summary>
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/constructor[@name='MfaState' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe MfaState () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // The base call above leaves Handle at zero in ordinary construction. A non-zero
            // Handle here means a Java object is already attached to this peer, so no second one
            // is created.
            if (Handle != global::System.IntPtr.Zero)
                return;

                        try {
                            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                            // Begins creating the Java object for the ()V constructor, using the
                            // runtime type and an empty argument array that matches the signature.
                            var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), __args);
                            // With TransferLocalRef, SetHandle takes over the returned local
                            // reference, keeps a long-lived reference and releases the local one.
                            // The handle therefore stays valid after this native frame ends.
                            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                            // Completes construction with the same signature and arguments. It
                            // comes after SetHandle, so the Java object is already bound to this
                            // peer when construction finishes.
                            _members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
                        } finally {
                        }
        }

        /// <summary>
        /// Each boolean getter calls the Java getter by exact name and signature. Nonvirtual
        /// dispatch runs the method declared on this Java class, and the sealed class is bound to
        /// that one class.
        /// </summary>
        public unsafe bool Authorized {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='getAuthorized' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getAuthorized", "()Z", "")]
            get {
                // __id joins the Java method name and its JNI signature; ()Z means no parameters
                // and a boolean result. The string is the cache key in _members, so a mismatch
                // with the Java class surfaces only as a lookup error on first use.
                const string __id = "getAuthorized.()Z";
                
                try {
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        public unsafe bool CanConfirm {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='getCanConfirm' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getCanConfirm", "()Z", "")]
            get {
                const string __id = "getCanConfirm.()Z";
                
                try {
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        /// <summary>
        /// String getters get an object reference from Java. GetString then copies the characters
        /// into a new .NET string and, because of TransferLocalRef, frees the local reference so
        /// repeated reads do not fill the JNI local reference table.
        /// </summary>
        public unsafe string Error {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='getError' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getError", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getError.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// The Java name is isLoading, with no get prefix, unlike the other getters. The property
        /// name and the __id therefore follow different patterns, and only the __id has to match
        /// Java.
        /// </summary>
        public unsafe bool IsLoading {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='isLoading' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isLoading", "()Z", "")]
            get {
                const string __id = "isLoading.()Z";
                
                try {
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        public unsafe string MfaCode {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='getMfaCode' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getMfaCode", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getMfaCode.()Ljava/lang/String;";
                
                try {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                    return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public unsafe bool ShowCodeResentInfo {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='getShowCodeResentInfo' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getShowCodeResentInfo", "()Z", "")]
            get {
                const string __id = "getShowCodeResentInfo.()Z";
                
                try {
                    return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component1' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1 ()
        {
            // Component1 to Component6 call the Java methods component1 to component6. Their
            // result types, string, boolean, string, then three booleans, follow the same order as
            // the parameters of Copy and of the six-argument constructor.
            const string __id = "component1.()Ljava/lang/String;";
            
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component2' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component2", "()Z", "")]
        public unsafe bool Component2 ()
        {
            const string __id = "component2.()Z";
            
            try {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component3' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
        public unsafe string Component3 ()
        {
            const string __id = "component3.()Ljava/lang/String;";
            
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component4' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component4", "()Z", "")]
        public unsafe bool Component4 ()
        {
            const string __id = "component4.()Z";
            
            try {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component5' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component5", "()Z", "")]
        public unsafe bool Component5 ()
        {
            const string __id = "component5.()Z";
            
            try {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='component6' and count(parameter)=0]"
        [global::Android.Runtime.Register ("component6", "()Z", "")]
        public unsafe bool Component6 ()
        {
            const string __id = "component6.()Z";
            
            try {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/method[@name='copy' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
        [global::Android.Runtime.Register ("copy", "(Ljava/lang/String;ZLjava/lang/String;ZZZ)Lcom/syravex/jalvenex_shared/mfa/viewmodel/MfaState;", "")]
        public unsafe global::Com.Syravex.Jalvenex_shared.Mfa.Viewmodel.MfaState Copy (string mfaCode, bool isLoading, string error, bool canConfirm, bool showCodeResentInfo, bool authorized)
        {
            // Asks the Java object for an MfaState built from the six values given here, passed in
            // constructor order.
            const string __id = "copy.(Ljava/lang/String;ZLjava/lang/String;ZZZ)Lcom/syravex/jalvenex_shared/mfa/viewmodel/MfaState;";
            // NewString makes Java strings from the two .NET strings as local references. The
            // finally block releases them even if the Java call throws, because the local
            // reference table of a native frame is limited.
            IntPtr native_mfaCode = JNIEnv.NewString (mfaCode);
            IntPtr native_error = JNIEnv.NewString (error);
            try {
                // Argument slots must follow the JNI signature exactly: slots 0 and 2 carry string
                // references, and slots 1, 3, 4 and 5 carry booleans. Swapping two of the booleans
                // would still match the signature and would silently pass the wrong values.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (native_mfaCode);
                __args [1] = new JniArgumentValue (isLoading);
                __args [2] = new JniArgumentValue (native_error);
                __args [3] = new JniArgumentValue (canConfirm);
                __args [4] = new JniArgumentValue (showCodeResentInfo);
                __args [5] = new JniArgumentValue (authorized);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                // GetObject wraps the returned reference as an MfaState peer and takes over its
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Mfa.Viewmodel.MfaState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_mfaCode);
                JNIEnv.DeleteLocalRef (native_error);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.mfa.viewmodel']/class[@name='MfaState']/constructor[@name='MfaState' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean']]"
        [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;ZLjava/lang/String;ZZZ)V", "")]
        public unsafe MfaState (string mfaCode, bool isLoading, string error, bool canConfirm, bool showCodeResentInfo, bool authorized) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as in the parameterless constructor: if a Java object is already
            // attached, nothing further is created.
            if (Handle != global::System.IntPtr.Zero)
                return;

            // The two local references live only until the finally block. Deleting a local
            // reference does not affect a Java string that the new Java object still refers to.
            IntPtr native_mfaCode = JNIEnv.NewString (mfaCode);
            IntPtr native_error = JNIEnv.NewString (error);

                        try {
                            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
                            __args [0] = new JniArgumentValue (native_mfaCode);
                            __args [1] = new JniArgumentValue (isLoading);
                            __args [2] = new JniArgumentValue (native_error);
                            __args [3] = new JniArgumentValue (canConfirm);
                            __args [4] = new JniArgumentValue (showCodeResentInfo);
                            __args [5] = new JniArgumentValue (authorized);
                            // Six-argument form of the start and finish pair. The signature string
                            // must be identical in both calls and must agree with the six slots in
                            // __args.
                            var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;ZZZ)V", this.GetType (), __args);
                            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                            _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ZLjava/lang/String;ZZZ)V", this, __args);
                        } finally {
                            JNIEnv.DeleteLocalRef (native_mfaCode);
                            JNIEnv.DeleteLocalRef (native_error);
                        }
        }
    }
}
