/*
 * Exposes a Java interface to .NET as a managed interface that declares no callable members of its
 * own, only a nested peer class for the Java DefaultImpls class. The Register attributes tie each
 * managed type to its Java name. The runtime uses that name to find the Java class and to wrap
 * instances that cross the JNI boundary.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    /// <summary>
    /// The third argument names the invoker type that wraps a Java object when one is handed to
    /// .NET as IAuthManager.
    /// </summary>
    [Register("com/syravex/jalvenex_shared/auth/domain/AuthManager", "", "Com.Syravex.Jalvenex_shared.Auth.Domain.IAuthManagerInvoker")]
    public interface IAuthManager : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("com/syravex/jalvenex_shared/auth/domain/AuthManager$DefaultImpls", DoNotGenerateAcw = true)]
        public sealed class DefaultImpls : Java.Lang.Object
        {
            /// <summary>
            /// Holds the JNI class reference and member lookups for this Java class, and every
            /// property below reads from this one static instance.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/auth/domain/AuthManager$DefaultImpls", typeof(DefaultImpls));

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
            /// Wraps an existing Java reference, and transfer decides whether this peer takes over
            /// that JNI reference or leaves it with the caller.
            /// </summary>
            internal DefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
