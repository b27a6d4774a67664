/*
 * Wraps the Java class registered as com/syravex/dakshaandroid/root/AuthNavigationKt so that .NET
 * code can hold references to it. It exposes no Java methods, only the peer plumbing that every
 * Java.Lang.Object wrapper needs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Root
{
    [Register("com/syravex/dakshaandroid/root/AuthNavigationKt", DoNotGenerateAcw = true)]
    public sealed class AuthNavigationKt : Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI class handle and the method IDs for the registered Java class, and is
        /// shared by every instance of the wrapper.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/root/AuthNavigationKt", typeof(AuthNavigationKt));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The runtime calls this to wrap a Java instance that already exists; transfer says
        /// whether this peer takes over the incoming reference.
        /// </summary>
        internal AuthNavigationKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
