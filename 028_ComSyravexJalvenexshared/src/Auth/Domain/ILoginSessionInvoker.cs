/*
 * Lets managed code use a Java object that implements the Java interface
 * com.syravex.jalvenex_shared.auth.domain.LoginSession through the ILoginSession interface. Calls
 * to Username, Password, SetUser and SetMfaVerified look up their Java method ID once per
 * instance, then call it through JNI and convert strings in each direction. The static n_ methods
 * handle calls in the other direction: they recover the managed ILoginSession from a Java handle
 * and forward the call to it. The class reference taken in the constructor is used by every method
 * lookup and is released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain {
	/// <summary>
	/// DoNotGenerateAcw=true stops a Java callable wrapper class from being generated for this
	/// type, so the Java side stays the existing LoginSession interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/LoginSession", DoNotGenerateAcw=true)]
	internal class ILoginSessionInvoker : global::Java.Lang.Object, ILoginSession {

		/// <summary>
		/// This is a global reference to the runtime class of the wrapped object, not to the
		/// interface, and every method ID of this instance is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// This is the class of the LoginSession interface, taken from _members, and Validate uses
		/// it for its instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static ILoginSession? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILoginSession> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check runs before the base constructor stores the handle, so a handle whose
			// object does not implement LoginSession throws InvalidCastException and never gets a
			// wrapper.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.auth.domain.LoginSession"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is zeroed after deletion, so a second Dispose call skips the delete
			// instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILoginSessionInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference for the object's lifetime, and the local
			// one is deleted right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getPassword;
		static Delegate GetGetPasswordHandler ()
		{
			// The delegate is created on the first call and cached in a static field, and every
			// later call returns that same instance.
			if (cb_getPassword == null)
				cb_getPassword = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPassword));
			return cb_getPassword;
		}

		static IntPtr n_GetPassword (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this, hence DoNotTransfer. The managed
			// Password value is returned as a new Java string local reference.
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Password);
		}

		IntPtr id_getPassword;
		public unsafe string Password {
			get {
				// A zero ID means the method has not been looked up on this instance yet. After
				// the first access, the cached ID is reused.
				if (id_getPassword == IntPtr.Zero)
					id_getPassword = JNIEnv.GetMethodID (class_ref, "getPassword", "()Ljava/lang/String;");
				// TransferLocalRef hands the returned local reference to GetString, which releases
				// it once the string has been converted.
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getPassword), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getUsername;
		static Delegate GetGetUsernameHandler ()
		{
			if (cb_getUsername == null)
				cb_getUsername = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUsername));
			return cb_getUsername;
		}

		static IntPtr n_GetUsername (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.NewString (global::Java.Lang.Object.GetObject<Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Username);
		}

		IntPtr id_getUsername;
		public unsafe string Username {
			get {
				if (id_getUsername == IntPtr.Zero)
					id_getUsername = JNIEnv.GetMethodID (class_ref, "getUsername", "()Ljava/lang/String;");
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getUsername), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_setMfaVerified;
		static Delegate GetSetMfaVerifiedHandler ()
		{
			if (cb_setMfaVerified == null)
				cb_setMfaVerified = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_SetMfaVerified));
			return cb_setMfaVerified;
		}

		static void n_SetMfaVerified (IntPtr jnienv, IntPtr native__this)
		{
			// The call is forwarded with no arguments, so nothing has to be converted or released.
			global::Java.Lang.Object.GetObject<Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.SetMfaVerified ();
		}

		IntPtr id_setMfaVerified;
		public unsafe void SetMfaVerified ()
		{
			if (id_setMfaVerified == IntPtr.Zero)
				id_setMfaVerified = JNIEnv.GetMethodID (class_ref, "setMfaVerified", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_setMfaVerified);
		}

		static Delegate? cb_setUser_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSetUser_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setUser_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetUser_Ljava_lang_String_Ljava_lang_String_));
			return cb_setUser_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SetUser_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_username, IntPtr native_password)
		{
			global::Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSession __this = global::Java.Lang.Object.GetObject<Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginSession> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Both arguments still belong to the JNI caller, so they are read with DoNotTransfer
			// and not released here.
			string? username = global::Android.Runtime.JNIEnv.GetString (native_username, JniHandleOwnership.DoNotTransfer);
			string? password = global::Android.Runtime.JNIEnv.GetString (native_password, JniHandleOwnership.DoNotTransfer);
			__this.SetUser (username!, password!);
		}

		IntPtr id_setUser_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void SetUser (string username, string password)
		{
			if (id_setUser_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setUser_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUser", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new local reference, because JNI calls take Java objects and
			// not managed strings.
			IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
			IntPtr native_password = global::Android.Runtime.JNIEnv.NewString (password);
			// The argument order must match the signature (Ljava/lang/String;Ljava/lang/String;)V,
			// with username at index 0 and password at index 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_username);
			__args [1] = new JValue (native_password);
			JNIEnv.CallVoidMethod (Handle, id_setUser_Ljava_lang_String_Ljava_lang_String_, __args);
			// The local references are freed after the call so that repeated calls do not fill the
			// JNI local reference table.
			JNIEnv.DeleteLocalRef (native_username);
			JNIEnv.DeleteLocalRef (native_password);
		}

		/// <summary>
		/// The JNI type name here must match the Register attribute, because JniPeerMembers,
		/// ThresholdType and java_class_ref all resolve through this object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/LoginSession", typeof (ILoginSessionInvoker));
	}
}
