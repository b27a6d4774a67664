/*
 * Exposes a Java key-value store class to .NET as an ISecureStorage implementation by forwarding
 * each call across JNI. Each method converts its .NET strings into Java local references and packs
 * them into a stack-allocated argument array. It then invokes the Java method through the shared
 * _members cache by name and signature, and frees those references in a finally block so they are
 * released even when the Java call throws. Returned Java strings are converted back to .NET
 * strings, and their local references are released in the same step.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

using Com.Syravex.Jalvenex_shared.Services;

namespace Com.Syravex.Dakshaandroid.Services
{
    [Register("com/syravex/dakshaandroid/services/SecureStorageImpl", DoNotGenerateAcw = true)]
    public sealed class SecureStorageImpl : Java.Lang.Object, ISecureStorage
    {
        /// <summary>
        /// The key for this cache is the registered Java class name, so method lookups below
        /// resolve against that class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/services/SecureStorageImpl", typeof(SecureStorageImpl));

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
        /// The runtime uses this to wrap an existing Java instance instead of creating a new one;
        /// transfer controls ownership of the passed reference.
        /// </summary>
        internal SecureStorageImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe SecureStorageImpl(Context context, string storeName) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already set here means a Java object is already attached, so no second one
            // is created.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Landroid/content/Context;Ljava/lang/String;)V";
            // This local reference belongs to this constructor and is deleted in the finally
            // block, whatever the outcome.
            IntPtr nativeStoreName = JNIEnv.NewString(storeName);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context reaches Java as a null reference rather than failing on the .NET
                // side.
                args[0] = new JniArgumentValue(context?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeStoreName);
                // StartCreateInstance obtains the Java object, SetHandle attaches it to this peer
                // and takes over its local reference, and FinishCreateInstance runs the
                // constructor with the same arguments. FinishCreateInstance receives this, so the
                // handle must be set before it runs.
                var instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // GC.KeepAlive stops the context wrapper, and with it the handle passed to Java,
                // from being collected before the call has returned.
                JNIEnv.DeleteLocalRef(nativeStoreName);
                GC.KeepAlive(context);
            }
        }

        [Register("get", "(Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string Get(string key)
        {
            IntPtr nativeKey = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeKey);
                // Dispatches virtually on the object's actual Java class; the "name.signature"
                // string is the key under which _members caches the method ID.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("get.(Ljava/lang/String;)Ljava/lang/String;", this, args);
                // GetString converts the result and deletes its local reference; a null Java
                // result comes back as null.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }

        [Register("getOrDefault", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
        public unsafe string GetOrDefault(string key, string @default)
        {
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeDefault = JNIEnv.NewString(@default);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeDefault);
                // Works like Get but also hands Java the fallback string; which value comes back
                // for an absent key is decided on the Java side.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getOrDefault.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, args);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeDefault);
            }
        }

        [Register("remove", "(Ljava/lang/String;)Z", "")]
        public unsafe bool Remove(string key)
        {
            IntPtr nativeKey = JNIEnv.NewString(key);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeKey);
                // The Java boolean is returned unchanged.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod("remove.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
            }
        }

        [Register("removeAll", "()V", "")]
        public unsafe void RemoveAll()
        {
            // The method has no parameters, so null stands in for the argument array.
            _members.InstanceMethods.InvokeAbstractVoidMethod("removeAll.()V", this, null);
        }

        [Register("set", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void Set(string key, string value)
        {
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeValue);
                // Both string references must outlive this call, which is why they are deleted
                // only in the finally block.
                _members.InstanceMethods.InvokeAbstractVoidMethod("set.(Ljava/lang/String;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }
    }
}
