/*
 * Gives managed code a typed handle on a Java interface that declares no members here, so a Java
 * object that implements it can be held through IJavaObject and IJavaPeerable. The Register
 * attribute links the interface to its JNI name and names the invoker class that wraps such
 * objects. The nested DefaultImpls class binds a second Java class, and one static peer-member
 * table feeds every handle and type it reports.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Network
{
    /// <summary>
    /// The third argument names the class the runtime uses to wrap a Java object of this interface
    /// when that object has no managed peer yet.
    /// </summary>
    [Register("com/syravex/jalvenex_shared/network/RestApiService", "", "Com.Syravex.Jalvenex_shared.Network.IRestApiServiceInvoker")]
    public interface IRestApiService : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("com/syravex/jalvenex_shared/network/RestApiService$DefaultImpls", DoNotGenerateAcw = true)]
        public sealed class DefaultImpls : Java.Lang.Object
        {
            /// <summary>
            /// Resolved once, when the type is first used, and shared by class_ref, JniPeerMembers,
            /// ThresholdClass and ThresholdType, so all four always report the same Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/network/RestApiService$DefaultImpls", typeof(DefaultImpls));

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

            internal DefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
