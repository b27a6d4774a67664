/*
 * Lets managed code call a Java object that implements the app-version interface through
 * IAppVersionService, and lets Java call back into a managed implementation. The constructor first
 * checks the handle's class, then keeps a global reference to the object's own runtime class,
 * which the AppVersion getter uses to look up and cache its method ID. The callback path runs the
 * other way: it finds the managed object for a Java handle and returns its AppVersion as a new
 * Java string. Dispose releases the class reference before the base object is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Sidemenu.Services {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.services']/interface[@name='AppVersionService']"
	[Register ("com/syravex/jalvenex_shared/sidemenu/services/AppVersionService", DoNotGenerateAcw=true)]
	internal class IAppVersionServiceInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionService {
		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not the interface's
		/// class. It is created in the constructor and released and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor call. A handle whose object does not
		/// implement the interface therefore fails with InvalidCastException before the base takes
		/// ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.sidemenu.services.AppVersionService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The field is zeroed after the delete, so a repeated Dispose skips the delete instead
			// of releasing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAppVersionServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. The code promotes it to a global reference that lasts for the object's
			// lifetime, then drops the local one at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getAppVersion;
#pragma warning disable 0169
		static Delegate GetGetAppVersionHandler ()
		{
			// The marshalling delegate is built on the first request and the same instance is
			// returned on every later call.
			if (cb_getAppVersion == null)
				cb_getAppVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppVersion);
			return cb_getAppVersion;
		}

		static IntPtr n_GetAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionService __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Services.IAppVersionService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.AppVersion);
		}
#pragma warning restore 0169

		IntPtr id_getAppVersion;
		public unsafe string? AppVersion {
			get {
				// The method ID is resolved on the first read against class_ref and reused
				// afterwards. TransferLocalRef lets GetString free the returned local reference
				// after copying its characters.
				if (id_getAppVersion == IntPtr.Zero)
					id_getAppVersion = JNIEnv.GetMethodID (class_ref, "getAppVersion", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/sidemenu/services/AppVersionService", typeof (IAppVersionServiceInvoker));

	}
}
