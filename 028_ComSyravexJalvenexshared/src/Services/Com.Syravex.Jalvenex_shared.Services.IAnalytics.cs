/*
 * Declares a Java analytics contract. It has three SendEvent overloads that return nothing. Start,
 * Finish and Error take the calling namespace, class and function names plus a parameter map, and
 * each returns a string map. Java Map arguments and results appear as IDictionary<string, string>.
 * The nested DefaultImpls peer only describes the Java DefaultImpls class to the runtime and
 * offers no methods here.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services
{
    [Register("com/syravex/jalvenex_shared/services/Analytics", "", "Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker")]
    public interface IAnalytics : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// This is the only method that also takes a Java Throwable, which its JNI signature lists
        /// after the Map.
        /// </summary>
        [Register("error", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/Throwable;)Ljava/util/Map;", "GetError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        IDictionary<string, string> Error(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams, Java.Lang.Throwable exception);

        /// <summary>
        /// Takes the same parameters as Start; on the Java side only the method name, finish, tells
        /// the two apart.
        /// </summary>
        [Register("finish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;", "GetFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        IDictionary<string, string> Finish(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams);

        /// <summary>
        /// The three sendEvent overloads share one Java name, and Register keeps each one's
        /// signature, which is how JNI chooses among them.
        /// </summary>
        [Register("sendEvent", "(Ljava/lang/String;)V", "GetSendEvent_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SendEvent(string eventId);

        /// <summary>
        /// Passes a single parameter as a name and value string pair instead of a map.
        /// </summary>
        [Register("sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SendEvent(string eventId, string paramName, string value);

        /// <summary>
        /// Passes all parameters as one Java Map of strings.
        /// </summary>
        [Register("sendEvent", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSendEvent_Ljava_lang_String_Ljava_util_Map_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        void SendEvent(string eventId, IDictionary<string, string> parameters);

        /// <summary>
        /// Unlike the sendEvent overloads, this returns a map; the Java implementation decides what
        /// the returned entries contain.
        /// </summary>
        [Register("start", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;", "GetStart_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler:Com.Syravex.Jalvenex_shared.Services.IAnalyticsInvoker, JalvenexSharedKotlinAndroidBinding")]
        IDictionary<string, string> Start(string sourceNamespace, string sourceClass, string sourceFunction, IDictionary<string, string> eventParams);

        [Register("com/syravex/jalvenex_shared/services/Analytics$DefaultImpls", DoNotGenerateAcw = true)]
        public sealed class DefaultImpls : Java.Lang.Object
        {
            /// <summary>
            /// Static and shared by all DefaultImpls peers; class_ref and the overrides below read
            /// the Java class handle and the managed type from it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/jalvenex_shared/services/Analytics$DefaultImpls", typeof(DefaultImpls));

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
            /// Wraps an existing Java reference under the ownership rule given by transfer.
            /// </summary>
            internal DefaultImpls(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
