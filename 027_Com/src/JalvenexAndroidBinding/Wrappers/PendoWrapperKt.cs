/*
 * Forwards three static calls to a Java class: Setup with a Context and a key, StartSession with
 * two ids and two maps, and Track with an event name and a map. Each method converts its C#
 * arguments to JNI local references and packs them into a stack array in signature order. It then
 * invokes the static Java method by name and signature, and deletes the references it created in a
 * finally block. Nothing here enforces an order between Setup, StartSession and Track.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace JalvenexAndroidBinding.Wrappers {
    // Metadata.xml XPath class reference: path="/package[@name='com.syravex.dakshaandroid.wrappers']/class[@name='PendoWrapperKt']"
    [global::Android.Runtime.RegisterAttribute ("com/syravex/dakshaandroid/wrappers/PendoWrapperKt", DoNotGenerateAcw=true)]
    public sealed class PendoWrapperKt : global::Java.Lang.Object {
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "We know PendoWrapperKt is safe from marshalbyref in this context")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {return _members;}
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override  IntPtr  ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2034", Justification = "Class is marked with RequiresUnreferencedCodeAttribute")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds an existing Java reference; the type has no public constructor and every method it
        /// offers is static.
        /// </summary>
        internal PendoWrapperKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.wrappers']/class[@name='PendoWrapperKt']/method[@name='setup' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
        [Register ("setup", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe static void Setup (global::Android.Content.Context? context, string? appKey)
        {
            // The key becomes a new Java string local reference owned by this method and freed in
            // the finally block.
            IntPtr native_appKey = JNIEnv.NewString (appKey);
            try {
                // Two slots, because (Landroid/content/Context;Ljava/lang/String;)V has two
                // parameters: the context first, then the key.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The context is passed by its existing handle, not a new reference, so it is not
                // deleted below; a null context becomes a null Java reference.
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue (native_appKey);
                _members.StaticMethods.InvokeVoidMethod ("setup.(Landroid/content/Context;Ljava/lang/String;)V", __args);
            } finally {
                // Runs whether or not the Java call throws, releasing the string reference created
                // above.
                JNIEnv.DeleteLocalRef (native_appKey);
                // Keeps the context wrapper reachable until after the call, so the handle passed
                // in stays valid.
                GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.wrappers']/class[@name='PendoWrapperKt']/method[@name='startSession' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map'] and parameter[4][@type='java.util.Map']]"
        [Register ("startSession", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", "")]
        public unsafe static void StartSession (string? visitorId, string? accountId, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? visitorData, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? accountData)
        {
            // Both ids become new Java string local references, and both dictionaries are turned
            // into Java map local references; this method owns all four and deletes them in the
            // finally block.
            IntPtr native_visitorId = JNIEnv.NewString (visitorId);
            IntPtr native_accountId = JNIEnv.NewString (accountId);
            IntPtr native_visitorData = JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (visitorData);
            IntPtr native_accountData = JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (accountData);
            try {
                // Four slots, filled in the signature's order: visitorId, accountId, visitorData,
                // accountData. Swapping any two would pass a map where Java expects a string, or
                // the reverse.
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (native_visitorId);
                __args [1] = new JniArgumentValue (native_accountId);
                __args [2] = new JniArgumentValue (native_visitorData);
                __args [3] = new JniArgumentValue (native_accountData);
                // The lookup key is the Java method name, a dot, then its JNI signature.
                _members.StaticMethods.InvokeVoidMethod ("startSession.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/util/Map;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_visitorId);
                JNIEnv.DeleteLocalRef (native_accountId);
                JNIEnv.DeleteLocalRef (native_visitorData);
                JNIEnv.DeleteLocalRef (native_accountData);
                // Only the dictionaries are kept alive; the ids were already turned into separate
                // Java strings, so the call does not use their C# strings.
                GC.KeepAlive (visitorData);
                GC.KeepAlive (accountData);
            }
        }

        // Metadata.xml XPath method reference: path="/package[@name='com.syravex.dakshaandroid.wrappers']/class[@name='PendoWrapperKt']/method[@name='track' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
        [Register ("track", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
        public unsafe static void Track (string? eventName, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? properties)
        {
            // Same pattern as StartSession, with one string and one map: event name first, then
            // properties, matching (Ljava/lang/String;Ljava/util/Map;)V.
            IntPtr native_eventName = JNIEnv.NewString (eventName);
            IntPtr native_properties = JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (properties);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_eventName);
                __args [1] = new JniArgumentValue (native_properties);
                _members.StaticMethods.InvokeVoidMethod ("track.(Ljava/lang/String;Ljava/util/Map;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_eventName);
                // Both local references created above are released here whether or not track
                // throws.
                JNIEnv.DeleteLocalRef (native_properties);
                GC.KeepAlive (properties);
            }
        }

        /// <summary>
        /// Static table shared by all three methods; its JNI name must match the Register attribute
        /// on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/wrappers/PendoWrapperKt", typeof (PendoWrapperKt));
    }
}
