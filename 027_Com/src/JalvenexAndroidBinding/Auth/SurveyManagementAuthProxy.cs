/*
 * Wraps a Java object that managed code can create and ask for an access token. The public
 * constructor makes the Java instance and binds it to this wrapper. GetAccessToken then hands over
 * a Java callback object, and the result comes back through that callback, not as a return value.
 * All calls go through the static _members table, keyed by method name and JNI signature.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace JalvenexAndroidBinding.Auth {
    // Metadata.xml XPath class reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='SurveyManagementAuthProxy']"
    [global::Android.Runtime.RegisterAttribute ("com/syravex/dakshaandroid/auth/SurveyManagementAuthProxy", DoNotGenerateAcw=true)]
    public sealed class SurveyManagementAuthProxy : global::Java.Lang.Object {
        /// <summary>
        /// Hides the base class_ref with this Java class's handle from _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "We know SurveyManagementAuthProxy is safe from marshalbyref in this context")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {return _members;}
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override  IntPtr  ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2034", Justification = "Class is marked with RequiresUnreferencedCodeAttribute")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds a Java reference that already exists; transfer says whether this wrapper takes it
        /// over.
        /// </summary>
        internal SurveyManagementAuthProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='SurveyManagementAuthProxy']/constructor[@name='SurveyManagementAuthProxy' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe SurveyManagementAuthProxy () : base (((global::System.IntPtr) 0), JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this wrapper, so a
            // second one must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // Creation takes two steps. The start step allocates the Java object for the runtime
            // type, and the handle is attached before FinishCreateInstance runs the ()V
            // constructor. As a result, the object is already bound to this wrapper during that
            // constructor call.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
            // TransferLocalRef hands the local reference from the start step over to this wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='SurveyManagementAuthProxy']/method[@name='getAccessToken' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function3']]"
        [Register ("getAccessToken", "(Lkotlin/jvm/functions/Function3;)V", "")]
        public unsafe void GetAccessToken (global::Kotlin.Jvm.Functions.IFunction3? completion)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null completion becomes a null Java reference. A non-null one must be a
                // Java.Lang.Object, or the cast throws InvalidCastException before any Java call
                // is made.
                __args [0] = new JniArgumentValue (completion == null ? IntPtr.Zero : ((global::Java.Lang.Object) completion).Handle);
                // The non-virtual invocation runs the getAccessToken declared on this Java class
                // directly. The Function3 callback receives three arguments from the Java side.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("getAccessToken.(Lkotlin/jvm/functions/Function3;)V", this, __args);
            } finally {
                // Keeps completion reachable until the Java call returns, so the handle taken from
                // it stays valid during the call.
                GC.KeepAlive (completion);
            }
        }

        /// <summary>
        /// Shared table used by both the constructor and GetAccessToken.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/auth/SurveyManagementAuthProxy", typeof (SurveyManagementAuthProxy));
    }
}
