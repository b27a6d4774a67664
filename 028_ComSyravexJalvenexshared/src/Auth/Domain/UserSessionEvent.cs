/*
 * Represents a Java enum of user session events in .NET. Each static property reads the matching
 * static field of the Java enum on every access and wraps it, so nothing is cached on the managed
 * side. ValueOf and Values forward to the Java enum's own lookup methods, and the string or array
 * crosses JNI as a local reference. All access goes through the single _members table, keyed by
 * each member's JNI name and type signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/UserSessionEvent", DoNotGenerateAcw=true)]
    public sealed class UserSessionEvent : global::Java.Lang.Enum
    {
        /// <summary>
        /// Reads the Authenticated static field through JNI and wraps it. The type in the key must
        /// match the field's declared Java type, or the lookup fails at run time.
        /// </summary>
        [global::Android.Runtime.Register("Authenticated")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent Authenticated
        {
            get
            {
                // TransferLocalRef lets the wrapper take over and release the local reference that
                // the field read produced.
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("Authenticated.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same field read as Authenticated, for the Authorized constant.
        /// </summary>
        [global::Android.Runtime.Register("Authorized")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent Authorized
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("Authorized.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same field read as Authenticated, for the Authorizing constant.
        /// </summary>
        [global::Android.Runtime.Register("Authorizing")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent Authorizing
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("Authorizing.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same field read as Authenticated, for the LoggingOut constant.
        /// </summary>
        [global::Android.Runtime.Register("LoggingOut")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent LoggingOut
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("LoggingOut.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same field read as Authenticated, for the RefreshTokenExpired constant.
        /// </summary>
        [global::Android.Runtime.Register("RefreshTokenExpired")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent RefreshTokenExpired
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("RefreshTokenExpired.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Same field read as Authenticated, for the WorkgroupSelected constant.
        /// </summary>
        [global::Android.Runtime.Register("WorkgroupSelected")]
        public static global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent WorkgroupSelected
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent>(_members.StaticFields.GetObjectValue("WorkgroupSelected.Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Handle of the resolved Java enum class.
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
        /// Wraps a Java enum constant that already exists; enum constants are never constructed
        /// from .NET.
        /// </summary>
        internal UserSessionEvent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {}

        /// <summary>
        /// Shared lookup table for the Java enum class; every static field and method above and
        /// below resolves through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/UserSessionEvent", typeof (UserSessionEvent));

        /// <summary>
        /// Looks up a constant by its exact Java name. For example, ValueOf("LoggingOut") gives the
        /// same Java constant as the LoggingOut property. A name that matches no constant makes
        /// Java's valueOf throw IllegalArgumentException, and null makes it throw
        /// NullPointerException; both reach .NET as Java exceptions.
        /// </summary>
        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;", "")]
        public static unsafe global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent ValueOf (string value)
        {
            // The name becomes a Java string local reference for the duration of the call.
            IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Freed in finally, so the string reference is released even when valueOf throws
                // for an unknown name.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Returns the constants in Java declaration order. Java's values() builds a fresh array on
        /// each call, and GetArray copies it into a new managed array, so changing the returned
        /// array affects neither the enum nor later calls.
        /// </summary>
        [global::Android.Runtime.Register ("values", "()[Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;", "")]
        public static unsafe global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent[] Values ()
        {
            const string __id = "values.()[Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;";
            global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // GetArray wraps each element as a UserSessionEvent and releases the Java array's
            // local reference.
            return (global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent[]) global::Android.Runtime.JNIEnv.GetArray (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syravex.Jalvenex_shared.Auth.Domain.UserSessionEvent));
        }
    }
}
