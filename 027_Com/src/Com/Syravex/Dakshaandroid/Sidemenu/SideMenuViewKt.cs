/*
 * Calls the static Java method linkToWebpage on the class registered as
 * com/syravex/dakshaandroid/sidemenu/SideMenuViewKt, passing an Android Context and a URL string.
 * Instances of the wrapper carry no other behaviour.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Sidemenu
{
    [Register("com/syravex/dakshaandroid/sidemenu/SideMenuViewKt", DoNotGenerateAcw = true)]
    public sealed class SideMenuViewKt : Java.Lang.Object
    {
        /// <summary>
        /// Holds the class handle and the cached static method ID for the registered Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/sidemenu/SideMenuViewKt", typeof(SideMenuViewKt));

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

        internal SideMenuViewKt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("linkToWebpage", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public static unsafe void LinkToWebpage(Context context, string url)
        {
            // The URL becomes a Java local reference, which is deleted in finally even when the
            // Java call throws.
            IntPtr nativeUrl = JNIEnv.NewString(url);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context is forwarded to Java as a null reference.
                args[0] = new JniArgumentValue(context?.Handle ?? IntPtr.Zero);
                args[1] = new JniArgumentValue(nativeUrl);
                // A static call needs no instance; the method ID is resolved against the class
                // itself and cached by _members.
                _members.StaticMethods.InvokeVoidMethod("linkToWebpage.(Landroid/content/Context;Ljava/lang/String;)V", args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeUrl);
                // Keeps the context wrapper, and the handle given to Java, alive until the call
                // has finished.
                GC.KeepAlive(context);
            }
        }
    }
}
