/*
 * Binds a Java interface into .NET in the same way as IAuthManager: it declares no members, and
 * the nested DefaultImpls peer only describes its Java class to the runtime through shared static
 * members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    /// <summary>
    /// The runtime looks up the invoker type named in the third argument when it must present a
    /// Java object as ILoginService.
    /// </summary>
    [Register("com/syravex/jalvenex_shared/auth/domain/LoginService", "", "Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginServiceInvoker")]
    public interface ILoginService : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("com/syravex/jalvenex_shared/auth/domain/LoginService$DefaultImpls", DoNotGenerateAcw = true)]
        public sealed class DefaultImpls : Java.Lang.Object
        {
            /// <summary>
            /// Created once per type; ThresholdClass and ThresholdType return its class handle and
            /// managed type, so the base Java.Lang.Object can tell this exact class apart from a
            /// subclass when it dispatches calls.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/auth/domain/LoginService$DefaultImpls", typeof(DefaultImpls));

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
            /// Used when an existing Java reference must be wrapped; no Java object is created
            /// here.
            /// </summary>
            internal DefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
