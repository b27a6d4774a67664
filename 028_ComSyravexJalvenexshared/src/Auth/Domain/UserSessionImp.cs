/*
 * Wraps a Java user session object that implements IUserSession and is built from a runtime
 * configurator and a preferences service; .NET code drives it through JNI. The public constructor
 * either keeps a Java object that is already bound or creates a new Java instance with the two
 * services. After that, every property and method forwards to the matching Java method through the
 * shared _members table, and no state is kept on the managed side. Strings cross as local
 * references freed within each call, while booleans and longs pass by value. Start and SetUser
 * pass session data in, and read-only properties such as UserId, Username and UserEmail read it
 * back from Java.
 */
using Android.Runtime;
using Java.Interop;
using Com.Syravex.Jalvenex_shared.Services;
using System;
using System.Text;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain
{
    [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/UserSessionImp", DoNotGenerateAcw=true)]
    public sealed class UserSessionImp : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession
    {
        /// <summary>
        /// Each of these key constants holds its own name as its value; being const, the string is
        /// compiled into every assembly that uses it, so changing a value needs those assemblies
        /// rebuilt.
        /// </summary>
        [global::Android.Runtime.Register("SessionDatabaseNameKey")]
        public const global::System.String SessionDatabaseNameKey = (global::System.String)"SessionDatabaseNameKey";

        [global::Android.Runtime.Register("SessionTokenKey")]
        public const global::System.String SessionTokenKey = (global::System.String)"SessionTokenKey";

        [global::Android.Runtime.Register("SessionUserEmailKey")]
        public const global::System.String SessionUserEmailKey = (global::System.String)"SessionUserEmailKey";

        [global::Android.Runtime.Register("SessionUserIdKey")]
        public const global::System.String SessionUserIdKey = (global::System.String)"SessionUserIdKey";

        [global::Android.Runtime.Register("SessionUsernameKey")]
        public const global::System.String SessionUsernameKey = (global::System.String)"SessionUsernameKey";

        [global::Android.Runtime.Register("SessionWorkgroupIdKey")]
        public const global::System.String SessionWorkgroupIdKey = (global::System.String)"SessionWorkgroupIdKey";

        [global::Android.Runtime.Register("SessionWorkgroupNameKey")]
        public const global::System.String SessionWorkgroupNameKey = (global::System.String)"SessionWorkgroupNameKey";
        /// <summary>
        /// Handle of the resolved Java class.
        /// </summary>
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts a Java reference that already exists, without running any Java constructor; used
        /// when a Java object reaches .NET.
        /// </summary>
        internal UserSessionImp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {}

        /// <summary>
        /// Lookup table for the Java class and its method IDs, keyed by the "name.signature"
        /// strings in the __id constants.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/UserSessionImp", typeof (UserSessionImp));

        /// <summary>
        /// Creates the Java object by calling its two-argument constructor. Either service may be
        /// null, and the Java constructor then receives a null reference.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "(Lcom/syravex/jalvenex_shared/services/RuntimeConfigurator;Lcom/syravex/jalvenex_shared/services/PreferencesService;)V", "")]
        public unsafe UserSessionImp (global::Com.Syravex.Jalvenex_shared.Services.IRuntimeConfigurator configurator, global::Com.Syravex.Jalvenex_shared.Services.IPreferencesService preferencesService) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lcom/syravex/jalvenex_shared/services/RuntimeConfigurator;Lcom/syravex/jalvenex_shared/services/PreferencesService;)V";

            // A non-zero handle means this wrapper is already bound to a Java instance, so
            // creating a second one is skipped.
            if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((configurator == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) configurator).Handle);
                __args [1] = new JniArgumentValue ((preferencesService == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) preferencesService).Handle);
                // The handle is bound between StartCreateInstance and FinishCreateInstance so that
                // the finishing step acts on this wrapper's Java object; the order of these three
                // calls has to stay as it is.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Keeps both service wrappers reachable until construction returns, so their Java
                // objects cannot be released while their handles are in use.
                global::System.GC.KeepAlive (configurator);
                global::System.GC.KeepAlive (preferencesService);
            }
        }

        /// <summary>
        /// Read and written directly on the Java object; the boolean passes by value, so no
        /// reference needs freeing.
        /// </summary>
        public unsafe bool AllowsAnalytics {
            [global::Android.Runtime.Register ("getAllowsAnalytics", "()Z", "")] get {
                const string __id = "getAllowsAnalytics.()Z";
                // The abstract-call path dispatches on the Java object's runtime class, so a Java
                // override of the getter is the one that runs.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [global::Android.Runtime.Register ("setAllowsAnalytics", "(Z)V", "")] set {
                const string __id = "setAllowsAnalytics.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Same boolean round trip as AllowsAnalytics, against getAllowsCrashlytics and
        /// setAllowsCrashlytics.
        /// </summary>
        public unsafe bool AllowsCrashlytics {
            [global::Android.Runtime.Register ("getAllowsCrashlytics", "()Z", "")] get {
                const string __id = "getAllowsCrashlytics.()Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [global::Android.Runtime.Register ("setAllowsCrashlytics", "(Z)V", "")] set {
                const string __id = "setAllowsCrashlytics.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// String round trip: the getter converts the Java result and frees its reference, and the
        /// setter wraps the value as a local Java string.
        /// </summary>
        public unsafe string BaseUrl {
            [global::Android.Runtime.Register ("getBaseUrl", "()Ljava/lang/String;", "")] get {
                const string __id = "getBaseUrl.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setBaseUrl", "(Ljava/lang/String;)V", "")] set {
                const string __id = "setBaseUrl.(Ljava/lang/String;)V";
                // A null value gives a zero handle, which Java receives as null.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // Freed in finally so the reference is released even if the Java setter
                    // throws.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Same string round trip as BaseUrl, against getDatabaseName and setDatabaseName.
        /// </summary>
        public unsafe string DatabaseName {
            [global::Android.Runtime.Register ("getDatabaseName", "()Ljava/lang/String;", "")] get {
                const string __id = "getDatabaseName.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setDatabaseName", "(Ljava/lang/String;)V", "")] set {
                const string __id = "setDatabaseName.(Ljava/lang/String;)V";
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Read-only here because only the Java getter is bound; a null Java result comes back as
        /// null.
        /// </summary>
        public unsafe string EmailDomain {
            [global::Android.Runtime.Register ("getEmailDomain", "()Ljava/lang/String;", "")] get {
                const string __id = "getEmailDomain.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Read-only string read from the Java getHostName method, converted the same way as
        /// EmailDomain.
        /// </summary>
        public unsafe string HostName {
            [global::Android.Runtime.Register ("getHostName", "()Ljava/lang/String;", "")] get {
                const string __id = "getHostName.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Boolean flag read and written on the Java object by value, like AllowsAnalytics.
        /// </summary>
        public unsafe bool NeedsSelectWorkgroup {
            [global::Android.Runtime.Register ("getNeedsSelectWorkgroup", "()Z", "")] get {
                const string __id = "getNeedsSelectWorkgroup.()Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [global::Android.Runtime.Register ("setNeedsSelectWorkgroup", "(Z)V", "")] set {
                const string __id = "setNeedsSelectWorkgroup.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// A boolean flag on this Java object with its own getter and setter; it is a separate
        /// member from the UserSessionEvent.RefreshTokenExpired constant.
        /// </summary>
        public unsafe bool RefreshTokenExpired {
            [global::Android.Runtime.Register ("getRefreshTokenExpired", "()Z", "")] get {
                const string __id = "getRefreshTokenExpired.()Z";
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
            }
            [global::Android.Runtime.Register ("setRefreshTokenExpired", "(Z)V", "")] set {
                const string __id = "setRefreshTokenExpired.(Z)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// No setter is bound; SetUser is the shown member that sends an email address to Java.
        /// </summary>
        public unsafe string UserEmail {
            [global::Android.Runtime.Register ("getUserEmail", "()Ljava/lang/String;", "")] get {
                const string __id = "getUserEmail.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The Java long (signature J) maps to a 64-bit .NET long, so an id keeps its full range;
        /// for example, 9000000000 passes through unchanged.
        /// </summary>
        public unsafe long UserId {
            [global::Android.Runtime.Register ("getUserId", "()J", "")] get {
                const string __id = "getUserId.()J";
                return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
            }
        }

        /// <summary>
        /// Read-only string produced by the Java getUserInitials method, fetched fresh on each
        /// access.
        /// </summary>
        public unsafe string UserInitials {
            [global::Android.Runtime.Register ("getUserInitials", "()Ljava/lang/String;", "")] get {
                const string __id = "getUserInitials.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Read-only; among the shown members, SetUser is the one that sends a name to Java.
        /// </summary>
        public unsafe string Username {
            [global::Android.Runtime.Register ("getUsername", "()Ljava/lang/String;", "")] get {
                const string __id = "getUsername.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// 64-bit workgroup id read and written by value on the Java object.
        /// </summary>
        public unsafe long WorkgroupId {
            [global::Android.Runtime.Register ("getWorkgroupId", "()J", "")] get {
                const string __id = "getWorkgroupId.()J";
                return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
            }
            [global::Android.Runtime.Register ("setWorkgroupId", "(J)V", "")] set {
                const string __id = "setWorkgroupId.(J)V";
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// String round trip like BaseUrl, against getWorkgroupName and setWorkgroupName.
        /// </summary>
        public unsafe string WorkgroupName {
            [global::Android.Runtime.Register ("getWorkgroupName", "()Ljava/lang/String;", "")] get {
                const string __id = "getWorkgroupName.()Ljava/lang/String;";
                global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setWorkgroupName", "(Ljava/lang/String;)V", "")] set {
                const string __id = "setWorkgroupName.(Ljava/lang/String;)V";
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Sends the id, name and email in one Java call. The id passes by value, while both
        /// strings become local references. The order of __args has to follow the signature (long,
        /// String, String), or Java reads the wrong types.
        /// </summary>
        [global::Android.Runtime.Register ("setUser", "(JLjava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void SetUser (long id, string name, string email)
        {
            const string __id = "setUser.(JLjava/lang/String;Ljava/lang/String;)V";
            IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
            IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (id);
                __args [1] = new JniArgumentValue (native_name);
                __args [2] = new JniArgumentValue (native_email);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                // Both references are released whether or not the call throws; a null string
                // produced a zero handle, which the release skips.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
            }
        }

        /// <summary>
        /// Passes the token to the Java start method as a local string reference, which is freed
        /// afterwards even if start throws.
        /// </summary>
        [global::Android.Runtime.Register ("start", "(Ljava/lang/String;)V", "")]
        public unsafe void Start (string token)
        {
            const string __id = "start.(Ljava/lang/String;)V";
            IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_token);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
            }
        }
        /// <summary>
        /// Binds the Java companion class of UserSessionImp; it exposes no callable members, only
        /// what is needed to wrap a Java reference to it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1034:Nested types should not be visible", Justification = "<Pending>")]
        [global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/UserSessionImp$Companion", DoNotGenerateAcw=true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            internal static new nint class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1* /* These are implementation details */", Justification="Reviewed")]
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Companion reference; no Java constructor runs.
            /// </summary>
            internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {}

            /// <summary>
            /// Lookup table for the nested Java class, named with the $ separator that JNI uses for
            /// nested classes.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/UserSessionImp$Companion", typeof (Companion));
        }
    }
}
