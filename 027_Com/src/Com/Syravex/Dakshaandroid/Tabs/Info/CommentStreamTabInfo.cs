/*
 * Wraps a Java class that implements the TabInfo interface. .NET code can create it with its
 * no-argument Java constructor and read its content description and its two icon values. Every
 * property getter makes a new JNI call instead of caching, so each read reflects what the Java
 * object returns at that moment.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Tabs.Info
{
    [Register("com/syravex/dakshaandroid/tabs/info/CommentStreamTabInfo", DoNotGenerateAcw = true)]
    public sealed class CommentStreamTabInfo : Java.Lang.Object, ITabInfo
    {
        /// <summary>
        /// Caches the class handle and method IDs, keyed by the registered class name.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/tabs/info/CommentStreamTabInfo", typeof(CommentStreamTabInfo));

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
        /// Used when an existing Java instance has to be wrapped; transfer tells the peer whether
        /// it now owns the reference.
        /// </summary>
        internal CommentStreamTabInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe CommentStreamTabInfo() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already attached to this peer, no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "()V";
            // With no constructor arguments, null replaces the argument array; the handle is
            // attached between the start and finish steps because FinishCreateInstance works on
            // this.
            var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        public unsafe string ContentDescription
        {
            [Register("getContentDescription", "()Ljava/lang/String;", "")]
            get
            {
                // Dispatches through the object's Java class, and GetString deletes the returned
                // local reference; a null Java string becomes null.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getContentDescription.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int IconSelected
        {
            [Register("getIconSelected", "()I", "")]
            get => _members.InstanceMethods.InvokeAbstractInt32Method("getIconSelected.()I", this, null);
        }

        public unsafe int IconUnselected
        {
            [Register("getIconUnselected", "()I", "")]
            get => _members.InstanceMethods.InvokeAbstractInt32Method("getIconUnselected.()I", this, null);
        }
    }
}
