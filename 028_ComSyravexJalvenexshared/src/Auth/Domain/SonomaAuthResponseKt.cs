/*
 * Exposes one static Java method to .NET that turns a SonomaAuthResponseDTO into a
 * SonomaAuthResponse. The class holds no state of its own. ToSonomaAuthResponse passes the DTO's
 * Java handle to the static Java method through the shared _members table and wraps the Java
 * reference it gets back as a managed object. An instance only comes into being by wrapping an
 * existing Java reference through the internal constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/SonomaAuthResponseKt", DoNotGenerateAcw=true)]
    public sealed class SonomaAuthResponseKt : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class that _members resolved, which lets other binding code reach
        /// this class's JNI peer.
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
        /// Adopts a Java reference that already exists and runs no Java constructor; transfer
        /// decides whether this wrapper takes over that reference.
        /// </summary>
        internal SonomaAuthResponseKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {}

        /// <summary>
        /// Holds the Java class and its method IDs, looked up by JNI name and signature. Every
        /// member below resolves its call through this one instance, so the class path here must
        /// match the Register attribute exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/SonomaAuthResponseKt", typeof (SonomaAuthResponseKt));

        [global::Android.Runtime.Register ("toSonomaAuthResponse", "(Lcom/syravex/jalvenex_shared/auth/domain/SonomaAuthResponseDTO;)Lcom/syravex/jalvenex_shared/auth/domain/SonomaAuthResponse;", "")]
        public static unsafe global::Com.Syravex.Jalvenex_shared.Auth.Domain.SonomaAuthResponse ToSonomaAuthResponse (global::Com.Syravex.Jalvenex_shared.Auth.Domain.SonomaAuthResponseDTO obj)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null DTO is sent as a null Java reference and is not rejected here, so the
                // Java method decides what null means.
                __args [0] = new JniArgumentValue ((obj == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("toSonomaAuthResponse.(Lcom/syravex/jalvenex_shared/auth/domain/SonomaAuthResponseDTO;)Lcom/syravex/jalvenex_shared/auth/domain/SonomaAuthResponse;", __args);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // releases it after wrapping, so repeated calls do not pile up references.
                return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.SonomaAuthResponse> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the DTO wrapper reachable until the Java call returns, so its Java object
                // cannot be released while its handle is still in use.
                global::System.GC.KeepAlive (obj);
            }
        }
    }
}
