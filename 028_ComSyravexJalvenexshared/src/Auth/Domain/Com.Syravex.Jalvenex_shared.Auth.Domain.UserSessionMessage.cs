/*
 * Carries a session event, optional extras and an exception together as one Java object. The
 * public constructor creates the Java object through JNI and binds this peer to it. The three
 * properties call the Java getters non-virtually and wrap whatever references they return. Every
 * JNI lookup goes through the shared static _members, keyed by method name and signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [Register("com/syravex/jalvenex_shared/auth/domain/UserSessionMessage", DoNotGenerateAcw = true)]
    public sealed class UserSessionMessage : Java.Lang.Object
    {
        /// <summary>
        /// Must match the Java constructor exactly, because StartCreateInstance and
        /// FinishCreateInstance both use it to find the same constructor.
        /// </summary>
        const string ConstructorSignature = "(Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;Ljava/lang/Object;Ljava/lang/Exception;)V";

        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/auth/domain/UserSessionMessage", typeof(UserSessionMessage));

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

        internal UserSessionMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;Ljava/lang/Object;Ljava/lang/Exception;)V", "")]
        public unsafe UserSessionMessage(UserSessionEvent e, Java.Lang.Object extras, Java.Lang.Exception exception)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns early when a handle is already attached, so an existing Java object is not
            // replaced by a second one.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(e == null ? IntPtr.Zero : ((Java.Lang.Object)e).Handle);
                args[1] = new JniArgumentValue(extras == null ? IntPtr.Zero : extras.Handle);
                args[2] = new JniArgumentValue(exception == null ? IntPtr.Zero : ((Java.Lang.Throwable)exception).Handle);

                // Allocates the Java object before its constructor runs, and the returned local
                // reference is then handed to this peer.
                var reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                // TransferLocalRef lets the peer take over the local reference, so the reference
                // must not be released anywhere else.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same arguments on the object that now belongs
                // to this peer.
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                // Keeps the managed arguments alive until the JNI calls finish, so their Java
                // references are not released partway through a call.
                GC.KeepAlive(e);
                GC.KeepAlive(extras);
                GC.KeepAlive(exception);
            }
        }

        public unsafe UserSessionEvent Event
        {
            [Register("getEvent", "()Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;", "")]
            get
            {
                // Makes a non-virtual call to the exact Java getter, looked up by name plus
                // signature; the null argument list means the getter takes no parameters.
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getEvent.()Lcom/syravex/jalvenex_shared/auth/domain/UserSessionEvent;", this, null);
                // Wraps the returned local reference and takes ownership of it; a null Java result
                // gives null.
                return GetObject<UserSessionEvent>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Lang.Exception Exception
        {
            [Register("getException", "()Ljava/lang/Exception;", "")]
            get
            {
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getException.()Ljava/lang/Exception;", this, null);
                return GetObject<Java.Lang.Exception>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Lang.Object Extras
        {
            [Register("getExtras", "()Ljava/lang/Object;", "")]
            get
            {
                var reference = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getExtras.()Ljava/lang/Object;", this, null);
                return GetObject<Java.Lang.Object>(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
