/*
 * Lets managed code use a Java object that implements the UserSession Java interface through the
 * IUserSession C# interface, and lets Java call into a managed IUserSession through static
 * callbacks. The constructor checks the wrapped handle's class and keeps a global reference to the
 * object's own Java class. Each member looks up its JNI method ID against that class on first use,
 * caches it per instance and invokes it on Handle. Strings cross as local references that are
 * released around each call. The n_ callbacks go the other way, finding the managed peer for a
 * Java handle and forwarding to the matching member.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain {
	/// <summary>
	/// Binds this wrapper to the Java name of the UserSession interface, and DoNotGenerateAcw=true
	/// means no Java-side wrapper class is produced for it, since it only wraps objects that
	/// already exist in Java.
	/// </summary>
	[Register ("com/syravex/jalvenex_shared/auth/domain/UserSession", DoNotGenerateAcw=true)]
	internal class IUserSessionInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is set in the
		/// constructor and released in Dispose, and every method ID below is looked up against it,
		/// so it must stay valid for the life of the instance.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the UserSession interface class itself, resolved through _members. Validate
		/// tests instances against it, unlike class_ref, which holds the object's own class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed IUserSession for a Java handle, reusing an existing peer or creating
		/// one as the base lookup decides. The transfer argument says whether the caller's
		/// reference is taken over or left alone, and the new modifier hides the base static of the
		/// same name.
		/// </summary>
		public static new global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so the type check happens before any wrapper
		/// state exists. A handle whose Java object does not implement UserSession fails here with
		/// an InvalidCastException that names its actual Java class, instead of failing later at a
		/// method call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.syravex.jalvenex_shared.auth.domain.UserSession'.");
			return handle;
		}

		/// <summary>
		/// Releases class_ref before the base disposes the object handle, and zeroes it so a second
		/// Dispose does not delete the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked handle by the time the body executes, so GetObjectClass
		/// receives a UserSession instance.
		/// </summary>
		public IUserSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current native
			// frame and thread. Promoting it to a global reference lets the cached method IDs and
			// ThresholdClass keep using it, and the local one is deleted at once so it does not
			// occupy a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed getAllowsAnalytics callback, shared by all instances.
		/// It stays null until its handler is first requested.
		/// </summary>
		static Delegate? cb_getAllowsAnalytics;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetAllowsAnalytics once through JNINativeWrapper and returns the cached delegate
		/// on later calls. The _JniMarshal_PP_Z shape matches a callback that takes the JNI
		/// environment and the object and returns a Java boolean.
		/// </summary>
		static Delegate GetGetAllowsAnalyticsHandler ()
		{
			if (cb_getAllowsAnalytics == null)
				cb_getAllowsAnalytics = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowsAnalytics);
			return cb_getAllowsAnalytics;
		}

		/// <summary>
		/// Java calls this with a borrowed reference to the object, so DoNotTransfer leaves
		/// ownership with the caller. The managed peer is found or created, and its AllowsAnalytics
		/// value is returned as the JNI boolean.
		/// </summary>
		static bool n_GetAllowsAnalytics (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AllowsAnalytics;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAllowsAnalytics, zero until first use. It is per instance because it is
		/// resolved against this object's class_ref.
		/// </summary>
		IntPtr id_getAllowsAnalytics;
		public bool AllowsAnalytics {
			get {
				// The signature ()Z names a no-argument method returning boolean, so a missing or
				// differently typed method on the class fails on first access rather than at
				// construction.
				if (id_getAllowsAnalytics == IntPtr.Zero)
					id_getAllowsAnalytics = JNIEnv.GetMethodID (class_ref, "getAllowsAnalytics", "()Z");
				// Calls through the cached ID on Handle, so the Java object's own implementation
				// runs.
				return JNIEnv.CallBooleanMethod  (Handle, id_getAllowsAnalytics);
			}
		}

		static Delegate? cb_getAllowsCrashlytics;
#pragma warning disable 0169
		static Delegate GetGetAllowsCrashlyticsHandler ()
		{
			if (cb_getAllowsCrashlytics == null)
				cb_getAllowsCrashlytics = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowsCrashlytics);
			return cb_getAllowsCrashlytics;
		}

		static bool n_GetAllowsCrashlytics (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AllowsCrashlytics;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means getAllowsCrashlytics has not been looked up yet. A first access from two
		/// threads at once may look it up twice, and both lookups resolve the same method.
		/// </summary>
		IntPtr id_getAllowsCrashlytics;
		public bool AllowsCrashlytics {
			get {
				if (id_getAllowsCrashlytics == IntPtr.Zero)
					id_getAllowsCrashlytics = JNIEnv.GetMethodID (class_ref, "getAllowsCrashlytics", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getAllowsCrashlytics);
			}
		}

		static Delegate? cb_getBaseUrl;
#pragma warning disable 0169
		static Delegate GetGetBaseUrlHandler ()
		{
			if (cb_getBaseUrl == null)
				cb_getBaseUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseUrl);
			return cb_getBaseUrl;
		}

		/// <summary>
		/// Returns a new Java string built from the managed BaseUrl as the JNI return value. The
		/// reference goes back to the Java caller rather than being deleted here.
		/// </summary>
		static IntPtr n_GetBaseUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BaseUrl);
		}
#pragma warning restore 0169

		static Delegate? cb_setBaseUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseUrl_Ljava_lang_String_ == null)
				cb_setBaseUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBaseUrl_Ljava_lang_String_);
			return cb_setBaseUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java calls to setBaseUrl. The incoming string is copied to a managed string
		/// without taking ownership of its reference, then assigned to the peer's BaseUrl.
		/// </summary>
		static void n_SetBaseUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only quiets the nullable check, so a null Java string
			// reaches the setter as null.
			__this.BaseUrl = value!;
		}
#pragma warning restore 0169

		/// <summary>
		/// BaseUrl is the only string property with a setter, so it keeps two cached IDs, one per
		/// accessor.
		/// </summary>
		IntPtr id_getBaseUrl;
		IntPtr id_setBaseUrl_Ljava_lang_String_;
		public unsafe string BaseUrl {
			get {
				if (id_getBaseUrl == IntPtr.Zero)
					id_getBaseUrl = JNIEnv.GetMethodID (class_ref, "getBaseUrl", "()Ljava/lang/String;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to
				// GetString, which releases it after copying the characters, so repeated reads do
				// not build up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBaseUrl), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setBaseUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setBaseUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBaseUrl", "(Ljava/lang/String;)V");
				// The Java string exists only as a local reference for this call and is deleted
				// after CallVoidMethod, because the Java side keeps its own reference if it stores
				// the value. Leaving it in place would fill the local reference table when the
				// setter runs many times inside one native frame.
				IntPtr native_value = JNIEnv.NewString (value);
				// One JValue per Java parameter, allocated on the stack for the duration of the
				// call, which is why the property is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setBaseUrl_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getDatabaseName;
#pragma warning disable 0169
		static Delegate GetGetDatabaseNameHandler ()
		{
			if (cb_getDatabaseName == null)
				cb_getDatabaseName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDatabaseName);
			return cb_getDatabaseName;
		}

		static IntPtr n_GetDatabaseName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DatabaseName);
		}
#pragma warning restore 0169

		IntPtr id_getDatabaseName;
		/// <summary>
		/// DatabaseName has only a getter here and no set callback above, unlike BaseUrl.
		/// </summary>
		public string DatabaseName {
			get {
				if (id_getDatabaseName == IntPtr.Zero)
					id_getDatabaseName = JNIEnv.GetMethodID (class_ref, "getDatabaseName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDatabaseName), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getEmailDomain;
#pragma warning disable 0169
		static Delegate GetGetEmailDomainHandler ()
		{
			if (cb_getEmailDomain == null)
				cb_getEmailDomain = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmailDomain);
			return cb_getEmailDomain;
		}

		static IntPtr n_GetEmailDomain (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.EmailDomain);
		}
#pragma warning restore 0169

		IntPtr id_getEmailDomain;
		/// <summary>
		/// Each read of EmailDomain crosses into Java and copies a new managed string, and nothing
		/// but the method ID is cached.
		/// </summary>
		public string EmailDomain {
			get {
				if (id_getEmailDomain == IntPtr.Zero)
					id_getEmailDomain = JNIEnv.GetMethodID (class_ref, "getEmailDomain", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEmailDomain), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getHostName;
#pragma warning disable 0169
		static Delegate GetGetHostNameHandler ()
		{
			if (cb_getHostName == null)
				cb_getHostName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHostName);
			return cb_getHostName;
		}

		static IntPtr n_GetHostName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.HostName);
		}
#pragma warning restore 0169

		IntPtr id_getHostName;
		/// <summary>
		/// The null-forgiving operator on the GetString result means a null from getHostName is
		/// returned as null despite the non-nullable string type.
		/// </summary>
		public string HostName {
			get {
				if (id_getHostName == IntPtr.Zero)
					id_getHostName = JNIEnv.GetMethodID (class_ref, "getHostName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHostName), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getNeedsSelectWorkgroup;
#pragma warning disable 0169
		static Delegate GetGetNeedsSelectWorkgroupHandler ()
		{
			if (cb_getNeedsSelectWorkgroup == null)
				cb_getNeedsSelectWorkgroup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetNeedsSelectWorkgroup);
			return cb_getNeedsSelectWorkgroup;
		}

		static bool n_GetNeedsSelectWorkgroup (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NeedsSelectWorkgroup;
		}
#pragma warning restore 0169

		IntPtr id_getNeedsSelectWorkgroup;
		public bool NeedsSelectWorkgroup {
			get {
				if (id_getNeedsSelectWorkgroup == IntPtr.Zero)
					id_getNeedsSelectWorkgroup = JNIEnv.GetMethodID (class_ref, "getNeedsSelectWorkgroup", "()Z");
				// Boolean results come straight back from CallBooleanMethod with no reference to
				// release, unlike the string getters.
				return JNIEnv.CallBooleanMethod  (Handle, id_getNeedsSelectWorkgroup);
			}
		}

		static Delegate? cb_getRefreshTokenExpired;
#pragma warning disable 0169
		static Delegate GetGetRefreshTokenExpiredHandler ()
		{
			if (cb_getRefreshTokenExpired == null)
				cb_getRefreshTokenExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRefreshTokenExpired);
			return cb_getRefreshTokenExpired;
		}

		static bool n_GetRefreshTokenExpired (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RefreshTokenExpired;
		}
#pragma warning restore 0169

		static Delegate? cb_setRefreshTokenExpired_Z;
#pragma warning disable 0169
		static Delegate GetSetRefreshTokenExpired_ZHandler ()
		{
			if (cb_setRefreshTokenExpired_Z == null)
				cb_setRefreshTokenExpired_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRefreshTokenExpired_Z);
			return cb_setRefreshTokenExpired_Z;
		}

		/// <summary>
		/// The Java boolean arrives already converted to bool, so only the object handle needs
		/// resolving before the peer's setter runs.
		/// </summary>
		static void n_SetRefreshTokenExpired_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshTokenExpired = value;
		}
#pragma warning restore 0169

		IntPtr id_getRefreshTokenExpired;
		IntPtr id_setRefreshTokenExpired_Z;
		public unsafe bool RefreshTokenExpired {
			get {
				if (id_getRefreshTokenExpired == IntPtr.Zero)
					id_getRefreshTokenExpired = JNIEnv.GetMethodID (class_ref, "getRefreshTokenExpired", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getRefreshTokenExpired);
			}
			set {
				if (id_setRefreshTokenExpired_Z == IntPtr.Zero)
					id_setRefreshTokenExpired_Z = JNIEnv.GetMethodID (class_ref, "setRefreshTokenExpired", "(Z)V");
				// Unlike the BaseUrl setter, the primitive argument needs no local reference, so
				// there is nothing to delete after CallVoidMethod.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setRefreshTokenExpired_Z, __args);
			}
		}

		static Delegate? cb_getUserEmail;
#pragma warning disable 0169
		static Delegate GetGetUserEmailHandler ()
		{
			if (cb_getUserEmail == null)
				cb_getUserEmail = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserEmail);
			return cb_getUserEmail;
		}

		static IntPtr n_GetUserEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserEmail);
		}
#pragma warning restore 0169

		IntPtr id_getUserEmail;
		public string UserEmail {
			get {
				if (id_getUserEmail == IntPtr.Zero)
					id_getUserEmail = JNIEnv.GetMethodID (class_ref, "getUserEmail", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserEmail), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getUserId;
#pragma warning disable 0169
		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetUserId);
			return cb_getUserId;
		}

		/// <summary>
		/// Java long (J) maps to C# long, so the 64-bit value passes through unchanged in both
		/// directions.
		/// </summary>
		static long n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UserId;
		}
#pragma warning restore 0169

		IntPtr id_getUserId;
		public long UserId {
			get {
				if (id_getUserId == IntPtr.Zero)
					id_getUserId = JNIEnv.GetMethodID (class_ref, "getUserId", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getUserId);
			}
		}

		static Delegate? cb_getUserInitials;
#pragma warning disable 0169
		static Delegate GetGetUserInitialsHandler ()
		{
			if (cb_getUserInitials == null)
				cb_getUserInitials = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserInitials);
			return cb_getUserInitials;
		}

		static IntPtr n_GetUserInitials (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UserInitials);
		}
#pragma warning restore 0169

		IntPtr id_getUserInitials;
		public string UserInitials {
			get {
				if (id_getUserInitials == IntPtr.Zero)
					id_getUserInitials = JNIEnv.GetMethodID (class_ref, "getUserInitials", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserInitials), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getUsername;
#pragma warning disable 0169
		static Delegate GetGetUsernameHandler ()
		{
			if (cb_getUsername == null)
				cb_getUsername = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUsername);
			return cb_getUsername;
		}

		static IntPtr n_GetUsername (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Username);
		}
#pragma warning restore 0169

		IntPtr id_getUsername;
		public string Username {
			get {
				if (id_getUsername == IntPtr.Zero)
					id_getUsername = JNIEnv.GetMethodID (class_ref, "getUsername", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUsername), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getWorkgroupId;
#pragma warning disable 0169
		static Delegate GetGetWorkgroupIdHandler ()
		{
			if (cb_getWorkgroupId == null)
				cb_getWorkgroupId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetWorkgroupId);
			return cb_getWorkgroupId;
		}

		static long n_GetWorkgroupId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WorkgroupId;
		}
#pragma warning restore 0169

		IntPtr id_getWorkgroupId;
		public long WorkgroupId {
			get {
				if (id_getWorkgroupId == IntPtr.Zero)
					id_getWorkgroupId = JNIEnv.GetMethodID (class_ref, "getWorkgroupId", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getWorkgroupId);
			}
		}

		static Delegate? cb_getWorkgroupName;
#pragma warning disable 0169
		static Delegate GetGetWorkgroupNameHandler ()
		{
			if (cb_getWorkgroupName == null)
				cb_getWorkgroupName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWorkgroupName);
			return cb_getWorkgroupName;
		}

		static IntPtr n_GetWorkgroupName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.WorkgroupName);
		}
#pragma warning restore 0169

		IntPtr id_getWorkgroupName;
		public string WorkgroupName {
			get {
				if (id_getWorkgroupName == IntPtr.Zero)
					id_getWorkgroupName = JNIEnv.GetMethodID (class_ref, "getWorkgroupName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWorkgroupName), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_setUser_JLjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUser_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_setUser_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJLL_V) n_SetUser_JLjava_lang_String_Ljava_lang_String_);
			return cb_setUser_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls setUser(long, String, String). The long arrives as a primitive, and both
		/// strings are copied without taking their references, which stay owned by the Java caller.
		/// </summary>
		static void n_SetUser_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, long userId, IntPtr native_username, IntPtr native_email)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? username = JNIEnv.GetString (native_username, JniHandleOwnership.DoNotTransfer);
			string? email = JNIEnv.GetString (native_email, JniHandleOwnership.DoNotTransfer);
			__this.SetUser (userId, username!, email!);
		}
#pragma warning restore 0169

		IntPtr id_setUser_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Arguments are packed in the order that the signature
		/// (JLjava/lang/String;Ljava/lang/String;)V expects: userId, then username, then email.
		/// Swapping them would pass the wrong values to the Java method.
		/// </summary>
		public unsafe void SetUser (long userId, string username, string email)
		{
			if (id_setUser_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setUser_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUser", "(JLjava/lang/String;Ljava/lang/String;)V");
			// Both strings are created as local references before the call and deleted only after
			// it returns, because the Java method reads them during CallVoidMethod.
			IntPtr native_username = JNIEnv.NewString (username);
			IntPtr native_email = JNIEnv.NewString (email);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (userId);
			__args [1] = new JValue (native_username);
			__args [2] = new JValue (native_email);
			JNIEnv.CallVoidMethod (Handle, id_setUser_JLjava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_username);
			JNIEnv.DeleteLocalRef (native_email);
		}

		static Delegate? cb_start_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStart_Ljava_lang_String_Handler ()
		{
			if (cb_start_Ljava_lang_String_ == null)
				cb_start_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Ljava_lang_String_);
			return cb_start_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards Java start(String) calls by copying the token from a borrowed reference and
		/// passing it to the managed peer's Start.
		/// </summary>
		static void n_Start_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_token)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? token = JNIEnv.GetString (native_token, JniHandleOwnership.DoNotTransfer);
			__this.Start (token!);
		}
#pragma warning restore 0169

		IntPtr id_start_Ljava_lang_String_;
		/// <summary>
		/// Converts token to a Java string for the duration of the call, passes it as the single
		/// argument of start, and deletes the local reference afterwards.
		/// </summary>
		public unsafe void Start (string token)
		{
			if (id_start_Ljava_lang_String_ == IntPtr.Zero)
				id_start_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "start", "(Ljava/lang/String;)V");
			IntPtr native_token = JNIEnv.NewString (token);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_token);
			JNIEnv.CallVoidMethod (Handle, id_start_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_token);
		}

		/// <summary>
		/// Ties this wrapper to the UserSession Java type name. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/UserSession", typeof (IUserSessionInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports class_ref, the object's own Java class, rather than the interface class held
			// by _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members, which is IUserSessionInvoker.
			get { return _members.ManagedPeerType; }
		}
	}
}
