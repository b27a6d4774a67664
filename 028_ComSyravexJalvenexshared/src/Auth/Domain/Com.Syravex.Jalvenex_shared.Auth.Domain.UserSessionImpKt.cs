/*
 * Wraps a Java class that, as bound here, carries one constant and no methods. The static peer
 * members below let the runtime find its Java class, and the internal constructor wraps existing
 * references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [Register("com/syravex/jalvenex_shared/auth/domain/UserSessionImpKt", DoNotGenerateAcw = true)]
    public sealed class UserSessionImpKt : Java.Lang.Object
    {
        /// <summary>
        /// Declared const, so the value 0 is copied into every assembly that reads it and no JNI
        /// call happens; a different value on the Java side only takes effect once this binding is
        /// updated.
        /// </summary>
        [Register("UNCONFIGURED_LONG")]
        public const long UnconfiguredLong = 0L;

        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/auth/domain/UserSessionImpKt", typeof(UserSessionImpKt));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// There is no public constructor, so code outside this assembly cannot create this class
        /// and can only receive wrapped references.
        /// </summary>
        internal UserSessionImpKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
