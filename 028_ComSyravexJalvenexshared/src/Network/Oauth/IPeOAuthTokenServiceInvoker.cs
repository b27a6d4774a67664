/*
 * Lets managed code use a Java object that implements the PeOAuthTokenService interface through
 * IPeOAuthTokenService, and supplies static callbacks that let Java reach a managed implementation
 * of the same interface. The constructor passes the raw handle through Validate before the base
 * class takes it, then keeps the object's runtime class as a global reference in class_ref. On
 * first use, each property accessor and GenerateAuthorizationHeader looks up its Java method ID
 * against class_ref and caches it in an instance field. Later calls reuse that ID to call through
 * JNI, converting Java strings and peer objects in both directions. The static n_ methods handle
 * calls in the other direction, and Dispose releases class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Syravex.Jalvenex_shared.Network.Oauth {
	/// <summary>
	/// Binds this class to the Java type name in the attribute, so the runtime can pick it when it
	/// needs a managed wrapper for an object of that type; DoNotGenerateAcw=true means no Java
	/// callable wrapper is produced for this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenService", DoNotGenerateAcw=true)]
	internal class IPeOAuthTokenServiceInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService {
		/// <summary>
		/// Per-type JNI metadata for the Java interface, shared by all instances; java_class_ref
		/// and ThresholdType both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/oauth/PeOAuthTokenService", typeof (IPeOAuthTokenServiceInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface; it is
		/// set in the constructor and cleared in Dispose. Every GetMethodID call below resolves
		/// against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Java interface class itself; Validate uses it for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared per-type metadata to the base class; the attributes hide it from the
		/// debugger and editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Makes base-class JNI helpers dispatch against the object's actual runtime class held in
		/// class_ref, instead of a class lookup of their own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type recorded in _members as the type these threshold calls belong
		/// to.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns a managed view of the handle typed as the interface; transfer says whether the
		/// caller's reference is kept, released or taken over.
		/// </summary>
		public static global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a handle whose object does not
		/// implement the Java interface never becomes a live wrapper. The exception message names
		/// the object's real Java class next to the expected interface name, for example a plain
		/// java.lang.Object handle would be reported against
		/// com.syravex.jalvenex_shared.network.oauth.PeOAuthTokenService.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.network.oauth.PeOAuthTokenService"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference before the base class releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset on the next line make a second Dispose call a no-op for
			// class_ref instead of deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so an invalid handle throws before
		/// any reference is taken over.
		/// </summary>
		public IPeOAuthTokenServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid until control returns
			// to Java.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference keeps the class usable across later calls and
			// threads for the method-ID lookups below.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// right away to keep the local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getAccessToken callback; it stays null until its
		/// handler getter is first called, then is shared by every instance.
		/// </summary>
		static Delegate? cb_getAccessToken;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper once and returns the same delegate on later calls. The cast to
		/// _JniMarshal_PP_L fixes the native shape: environment pointer and this pointer in, one
		/// object reference out. JNINativeWrapper.CreateDelegate wraps n_GetAccessToken so managed
		/// exceptions are marshaled instead of crossing the native boundary unhandled.
		/// </summary>
		static Delegate GetGetAccessTokenHandler ()
		{
			if (cb_getAccessToken == null)
				cb_getAccessToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccessToken);
			return cb_getAccessToken;
		}

		/// <summary>
		/// Called from Java on a managed implementation; native__this is the Java peer of that
		/// implementation.
		/// </summary>
		static IntPtr n_GetAccessToken (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the caller, because Java owns
			// that reference for the duration of the call.
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new local reference to a Java string holding the managed value,
			// and Java receives that reference as the method's return value.
			return JNIEnv.NewString (__this.AccessToken);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccessToken_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the getter handler; _JniMarshal_PPL_V takes one extra reference
		/// argument and returns void.
		/// </summary>
		static Delegate GetSetAccessToken_Ljava_lang_String_Handler ()
		{
			if (cb_setAccessToken_Ljava_lang_String_ == null)
				cb_setAccessToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccessToken_Ljava_lang_String_);
			return cb_setAccessToken_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the new value as a jstring reference that it still owns.
		/// </summary>
		static void n_SetAccessToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer copies the Java string into a managed string without releasing the
			// caller's reference.
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AccessToken = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance because they are resolved against this instance's
		/// class_ref; IntPtr.Zero means not yet looked up.
		/// </summary>
		IntPtr id_getAccessToken;
		IntPtr id_setAccessToken_Ljava_lang_String_;
		/// <summary>
		/// Accessing the property calls getAccessToken or setAccessToken on the wrapped Java
		/// object, using the descriptors "()Ljava/lang/String;" (no arguments, returns String) and
		/// "(Ljava/lang/String;)V" (one String argument, returns void).
		/// </summary>
		public unsafe string? AccessToken {
			get {
				if (id_getAccessToken == IntPtr.Zero)
					id_getAccessToken = JNIEnv.GetMethodID (class_ref, "getAccessToken", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference; TransferLocalRef lets GetString
				// convert it and then release it, so repeated reads do not pile up local
				// references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccessToken), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAccessToken_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccessToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccessToken", "(Ljava/lang/String;)V");
				// NewString makes a local Java string from the managed value. That reference is
				// owned here, so it has to be deleted after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				// The single JNI argument is built on the stack, so this setter makes no heap
				// allocation for its argument array.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setAccessToken_Ljava_lang_String_, __args);
				// Deleting the local reference after the call matters when the setter runs
				// repeatedly on a thread that never returns to Java, where local references would
				// otherwise build up.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// From here to ConsumerSecret, each string property repeats the AccessToken pattern,
		/// differing only in the Java method names it resolves.
		/// </summary>
		static Delegate? cb_getAccessTokenSecret;
#pragma warning disable 0169
		static Delegate GetGetAccessTokenSecretHandler ()
		{
			if (cb_getAccessTokenSecret == null)
				cb_getAccessTokenSecret = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccessTokenSecret);
			return cb_getAccessTokenSecret;
		}

		static IntPtr n_GetAccessTokenSecret (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned string reference becomes Java's to manage once this callback returns.
			return JNIEnv.NewString (__this.AccessTokenSecret);
		}
#pragma warning restore 0169

		static Delegate? cb_setAccessTokenSecret_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAccessTokenSecret_Ljava_lang_String_Handler ()
		{
			if (cb_setAccessTokenSecret_Ljava_lang_String_ == null)
				cb_setAccessTokenSecret_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAccessTokenSecret_Ljava_lang_String_);
			return cb_setAccessTokenSecret_Ljava_lang_String_;
		}

		static void n_SetAccessTokenSecret_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AccessTokenSecret = value;
		}
#pragma warning restore 0169

		IntPtr id_getAccessTokenSecret;
		IntPtr id_setAccessTokenSecret_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes go through getAccessTokenSecret and setAccessTokenSecret on the wrapped
		/// object; the value is copied across the boundary on each access rather than cached on the
		/// managed side.
		/// </summary>
		public unsafe string? AccessTokenSecret {
			get {
				if (id_getAccessTokenSecret == IntPtr.Zero)
					id_getAccessTokenSecret = JNIEnv.GetMethodID (class_ref, "getAccessTokenSecret", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAccessTokenSecret), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAccessTokenSecret_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccessTokenSecret_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccessTokenSecret", "(Ljava/lang/String;)V");
				// Same ownership rule as the other setters: created here, deleted below after the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setAccessTokenSecret_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getConsumerKey;
#pragma warning disable 0169
		static Delegate GetGetConsumerKeyHandler ()
		{
			if (cb_getConsumerKey == null)
				cb_getConsumerKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConsumerKey);
			return cb_getConsumerKey;
		}

		static IntPtr n_GetConsumerKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConsumerKey);
		}
#pragma warning restore 0169

		static Delegate? cb_setConsumerKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConsumerKey_Ljava_lang_String_Handler ()
		{
			if (cb_setConsumerKey_Ljava_lang_String_ == null)
				cb_setConsumerKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConsumerKey_Ljava_lang_String_);
			return cb_setConsumerKey_Ljava_lang_String_;
		}

		static void n_SetConsumerKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerKey = value;
		}
#pragma warning restore 0169

		IntPtr id_getConsumerKey;
		IntPtr id_setConsumerKey_Ljava_lang_String_;
		/// <summary>
		/// ConsumerKey uses getConsumerKey and setConsumerKey with the same String descriptors as
		/// AccessToken.
		/// </summary>
		public unsafe string? ConsumerKey {
			get {
				if (id_getConsumerKey == IntPtr.Zero)
					id_getConsumerKey = JNIEnv.GetMethodID (class_ref, "getConsumerKey", "()Ljava/lang/String;");
				// Each read resolves through the cached ID and converts a fresh local reference,
				// so two reads may return different strings if Java-side state changed in between.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConsumerKey), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setConsumerKey_Ljava_lang_String_ == IntPtr.Zero)
					id_setConsumerKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConsumerKey", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setConsumerKey_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getConsumerSecret;
#pragma warning disable 0169
		static Delegate GetGetConsumerSecretHandler ()
		{
			if (cb_getConsumerSecret == null)
				cb_getConsumerSecret = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConsumerSecret);
			return cb_getConsumerSecret;
		}

		static IntPtr n_GetConsumerSecret (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConsumerSecret);
		}
#pragma warning restore 0169

		static Delegate? cb_setConsumerSecret_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetConsumerSecret_Ljava_lang_String_Handler ()
		{
			if (cb_setConsumerSecret_Ljava_lang_String_ == null)
				cb_setConsumerSecret_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConsumerSecret_Ljava_lang_String_);
			return cb_setConsumerSecret_Ljava_lang_String_;
		}

		static void n_SetConsumerSecret_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerSecret = value;
		}
#pragma warning restore 0169

		IntPtr id_getConsumerSecret;
		IntPtr id_setConsumerSecret_Ljava_lang_String_;
		/// <summary>
		/// ConsumerSecret uses getConsumerSecret and setConsumerSecret; a setter call is a separate
		/// JNI round trip from any getter call.
		/// </summary>
		public unsafe string? ConsumerSecret {
			get {
				if (id_getConsumerSecret == IntPtr.Zero)
					id_getConsumerSecret = JNIEnv.GetMethodID (class_ref, "getConsumerSecret", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getConsumerSecret), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setConsumerSecret_Ljava_lang_String_ == IntPtr.Zero)
					id_setConsumerSecret_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setConsumerSecret", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setConsumerSecret_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getHttpMethod;
#pragma warning disable 0169
		static Delegate GetGetHttpMethodHandler ()
		{
			if (cb_getHttpMethod == null)
				cb_getHttpMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHttpMethod);
			return cb_getHttpMethod;
		}

		static IntPtr n_GetHttpMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.HttpMethod);
		}
#pragma warning restore 0169

		static Delegate? cb_setHttpMethod_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetHttpMethod_Ljava_lang_String_Handler ()
		{
			if (cb_setHttpMethod_Ljava_lang_String_ == null)
				cb_setHttpMethod_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHttpMethod_Ljava_lang_String_);
			return cb_setHttpMethod_Ljava_lang_String_;
		}

		static void n_SetHttpMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.HttpMethod = value;
		}
#pragma warning restore 0169

		IntPtr id_getHttpMethod;
		IntPtr id_setHttpMethod_Ljava_lang_String_;
		/// <summary>
		/// HttpMethod is passed to and from Java as a String and is not parsed or checked on the
		/// managed side.
		/// </summary>
		public unsafe string? HttpMethod {
			get {
				if (id_getHttpMethod == IntPtr.Zero)
					id_getHttpMethod = JNIEnv.GetMethodID (class_ref, "getHttpMethod", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHttpMethod), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setHttpMethod_Ljava_lang_String_ == IntPtr.Zero)
					id_setHttpMethod_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setHttpMethod", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setHttpMethod_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getNonce;
#pragma warning disable 0169
		static Delegate GetGetNonceHandler ()
		{
			if (cb_getNonce == null)
				cb_getNonce = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNonce);
			return cb_getNonce;
		}

		static IntPtr n_GetNonce (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Nonce);
		}
#pragma warning restore 0169

		static Delegate? cb_setNonce_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNonce_Ljava_lang_String_Handler ()
		{
			if (cb_setNonce_Ljava_lang_String_ == null)
				cb_setNonce_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNonce_Ljava_lang_String_);
			return cb_setNonce_Ljava_lang_String_;
		}

		static void n_SetNonce_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Nonce = value;
		}
#pragma warning restore 0169

		IntPtr id_getNonce;
		IntPtr id_setNonce_Ljava_lang_String_;
		/// <summary>
		/// Nonce is read and written as a plain String through getNonce and setNonce; no value is
		/// produced on the managed side.
		/// </summary>
		public unsafe string? Nonce {
			get {
				if (id_getNonce == IntPtr.Zero)
					id_getNonce = JNIEnv.GetMethodID (class_ref, "getNonce", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNonce), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setNonce_Ljava_lang_String_ == IntPtr.Zero)
					id_setNonce_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNonce", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setNonce_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getRequestType;
#pragma warning disable 0169
		static Delegate GetGetRequestTypeHandler ()
		{
			if (cb_getRequestType == null)
				cb_getRequestType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestType);
			return cb_getRequestType;
		}

		/// <summary>
		/// Unlike the string callbacks, this one returns a managed peer object to Java.
		/// </summary>
		static IntPtr n_GetRequestType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a local reference to the Java object behind the managed
			// RequestType value, so Java gets the same object and not a copy.
			return JNIEnv.ToLocalJniHandle (__this.RequestType);
		}
#pragma warning restore 0169

		/// <summary>
		/// RequestType has only a getter, so there is just one method ID field here.
		/// </summary>
		IntPtr id_getRequestType;
		public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthRequestType RequestType {
			get {
				if (id_getRequestType == IntPtr.Zero)
					id_getRequestType = JNIEnv.GetMethodID (class_ref, "getRequestType", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthRequestType;");
				// GetObject turns the returned local reference into a managed peer and takes
				// ownership of that reference through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthRequestType> (JNIEnv.CallObjectMethod  (Handle, id_getRequestType), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSignatureMethod;
#pragma warning disable 0169
		static Delegate GetGetSignatureMethodHandler ()
		{
			if (cb_getSignatureMethod == null)
				cb_getSignatureMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatureMethod);
			return cb_getSignatureMethod;
		}

		static IntPtr n_GetSignatureMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The signature-method object is handed back to Java as a local reference to its
			// existing Java peer.
			return JNIEnv.ToLocalJniHandle (__this.SignatureMethod);
		}
#pragma warning restore 0169

		static Delegate? cb_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_;
#pragma warning disable 0169
		static Delegate GetSetSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_Handler ()
		{
			if (cb_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_ == null)
				cb_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_);
			return cb_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_;
		}

		static void n_SetSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming reference is wrapped as a managed OAuthSignatureMethod without taking
			// ownership, since Java still owns native_value.
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod? value = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SignatureMethod = value;
		}
#pragma warning restore 0169

		IntPtr id_getSignatureMethod;
		IntPtr id_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_;
		/// <summary>
		/// Getter and setter exchange OAuthSignatureMethod peer objects with Java instead of
		/// strings.
		/// </summary>
		public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod? SignatureMethod {
			get {
				if (id_getSignatureMethod == IntPtr.Zero)
					id_getSignatureMethod = JNIEnv.GetMethodID (class_ref, "getSignatureMethod", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;");
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureMethod> (JNIEnv.CallObjectMethod  (Handle, id_getSignatureMethod), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_ == IntPtr.Zero)
					id_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_ = JNIEnv.GetMethodID (class_ref, "setSignatureMethod", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureMethod;)V");
				JValue* __args = stackalloc JValue [1];
				// A null value is sent as a zero handle. Otherwise the peer's existing Handle is
				// passed directly, so no local reference is created and nothing needs deleting
				// after the call.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setSignatureMethod_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureMethod_, __args);
			}
		}

		static Delegate? cb_getSignatureTreatment;
#pragma warning disable 0169
		static Delegate GetGetSignatureTreatmentHandler ()
		{
			if (cb_getSignatureTreatment == null)
				cb_getSignatureTreatment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatureTreatment);
			return cb_getSignatureTreatment;
		}

		static IntPtr n_GetSignatureTreatment (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local reference to the Java object behind SignatureTreatment, as done for
			// SignatureMethod.
			return JNIEnv.ToLocalJniHandle (__this.SignatureTreatment);
		}
#pragma warning restore 0169

		static Delegate? cb_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_;
#pragma warning disable 0169
		static Delegate GetSetSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_Handler ()
		{
			if (cb_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_ == null)
				cb_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_);
			return cb_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_;
		}

		static void n_SetSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's OAuthSignatureTreatment argument as a managed peer without taking over
			// the caller's reference.
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment? value = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SignatureTreatment = value;
		}
#pragma warning restore 0169

		IntPtr id_getSignatureTreatment;
		IntPtr id_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_;
		/// <summary>
		/// Uses the same object-passing pattern as SignatureMethod, with the
		/// OAuthSignatureTreatment type in both descriptors.
		/// </summary>
		public unsafe global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment? SignatureTreatment {
			get {
				if (id_getSignatureTreatment == IntPtr.Zero)
					id_getSignatureTreatment = JNIEnv.GetMethodID (class_ref, "getSignatureTreatment", "()Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;");
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.OAuthSignatureTreatment> (JNIEnv.CallObjectMethod  (Handle, id_getSignatureTreatment), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_ == IntPtr.Zero)
					id_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_ = JNIEnv.GetMethodID (class_ref, "setSignatureTreatment", "(Lcom/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment;)V");
				JValue* __args = stackalloc JValue [1];
				// Null maps to a zero handle; a non-null value passes its existing peer handle,
				// which the caller keeps owning.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setSignatureTreatment_Lcom_syravex_jalvenex_shared_network_oauth_OAuthSignatureTreatment_, __args);
			}
		}

		static Delegate? cb_getTimestamp;
#pragma warning disable 0169
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimestamp);
			return cb_getTimestamp;
		}

		static IntPtr n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Timestamp);
		}
#pragma warning restore 0169

		static Delegate? cb_setTimestamp_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTimestamp_Ljava_lang_String_Handler ()
		{
			if (cb_setTimestamp_Ljava_lang_String_ == null)
				cb_setTimestamp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTimestamp_Ljava_lang_String_);
			return cb_setTimestamp_Ljava_lang_String_;
		}

		static void n_SetTimestamp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Timestamp = value;
		}
#pragma warning restore 0169

		IntPtr id_getTimestamp;
		IntPtr id_setTimestamp_Ljava_lang_String_;
		/// <summary>
		/// Timestamp crosses the boundary as a String, so any number it holds is carried as text
		/// and never converted here.
		/// </summary>
		public unsafe string? Timestamp {
			get {
				if (id_getTimestamp == IntPtr.Zero)
					id_getTimestamp = JNIEnv.GetMethodID (class_ref, "getTimestamp", "()Ljava/lang/String;");
				// The returned local reference is released by GetString, as in the other string
				// getters.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTimestamp), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setTimestamp_Ljava_lang_String_ == IntPtr.Zero)
					id_setTimestamp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTimestamp", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setTimestamp_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getUrl;
#pragma warning disable 0169
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		static Delegate? cb_setUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setUrl_Ljava_lang_String_ == null)
				cb_setUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrl_Ljava_lang_String_);
			return cb_setUrl_Ljava_lang_String_;
		}

		static void n_SetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Url = value;
		}
#pragma warning restore 0169

		IntPtr id_getUrl;
		IntPtr id_setUrl_Ljava_lang_String_;
		/// <summary>
		/// Url is exchanged as a String through getUrl and setUrl; no URL parsing or validation
		/// happens on the managed side.
		/// </summary>
		public unsafe string? Url {
			get {
				if (id_getUrl == IntPtr.Zero)
					id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUrl_Ljava_lang_String_ == IntPtr.Zero)
					id_setUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUrl", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setUrl_Ljava_lang_String_, __args);
				// Frees the argument string once setUrl has returned, as every string setter here
				// does.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed generateAuthorizationHeader callback; it follows
		/// the same lazy creation as the property handlers.
		/// </summary>
		static Delegate? cb_generateAuthorizationHeader;
#pragma warning disable 0169
		static Delegate GetGenerateAuthorizationHeaderHandler ()
		{
			if (cb_generateAuthorizationHeader == null)
				cb_generateAuthorizationHeader = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateAuthorizationHeader);
			return cb_generateAuthorizationHeader;
		}

		/// <summary>
		/// Lets Java invoke GenerateAuthorizationHeader on a managed implementation and receive its
		/// result as a new Java string.
		/// </summary>
		static IntPtr n_GenerateAuthorizationHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.Oauth.IPeOAuthTokenService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Whatever string the managed implementation builds is copied into a new Java string;
			// this callback adds no logic of its own.
			return JNIEnv.NewString (__this.GenerateAuthorizationHeader ());
		}
#pragma warning restore 0169

		IntPtr id_generateAuthorizationHeader;
		/// <summary>
		/// Asks the wrapped Java object to build the header using whatever values were set on it
		/// through the properties above, so those setters need to run before this call for their
		/// values to be used.
		/// </summary>
		public unsafe string? GenerateAuthorizationHeader ()
		{
			if (id_generateAuthorizationHeader == IntPtr.Zero)
				id_generateAuthorizationHeader = JNIEnv.GetMethodID (class_ref, "generateAuthorizationHeader", "()Ljava/lang/String;");
			// Converts the returned local string reference and releases it, as the property
			// getters do.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_generateAuthorizationHeader), JniHandleOwnership.TransferLocalRef);
		}

	}
}
