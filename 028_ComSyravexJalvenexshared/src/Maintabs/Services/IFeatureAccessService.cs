/*
 * Wraps any Java object that implements the FeatureAccessService interface so managed code can run
 * its two access checks, and exposes callbacks through which Java can invoke a managed
 * implementation of the same checks. Construction validates the object against the interface and
 * keeps a global reference to its concrete class. Each outgoing call looks up its method ID on
 * that class once and passes the permission list as a temporary local reference. It then returns
 * Java's boolean. Incoming calls run the other way: they find the managed peer, wrap the Java list
 * without owning it and return the managed result.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Services {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.services']/interface[@name='FeatureAccessService']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/maintabs/services/FeatureAccessService", DoNotGenerateAcw=true)]
	internal class IFeatureAccessServiceInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService {
		/// <summary>
		/// Binds the interface's JNI name to this type and supplies the interface class handle that
		/// Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/maintabs/services/FeatureAccessService", typeof (IFeatureAccessServiceInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; held from construction until
		/// Dispose and used for both method-ID lookups.
		/// </summary>
		IntPtr class_ref;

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
			// Reports the concrete class, not the interface, to the base class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor keeps the handle, so a wrapper cannot be built
			// around an object lacking the interface; the error names the object's real class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.maintabs.services.FeatureAccessService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class reference once and clears it, so repeated disposal does not free
			// it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFeatureAccessServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference from GetObjectClass is local and ends with the current native
			// frame, so it is kept as a global reference and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_hasCaseAccess_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetHasCaseAccess_Ljava_util_List_Handler ()
		{
			// Builds the native-callable delegate on first request only and caches it for every
			// later request.
			if (cb_hasCaseAccess_Ljava_util_List_ == null)
				cb_hasCaseAccess_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasCaseAccess_Ljava_util_List_);
			return cb_hasCaseAccess_Ljava_util_List_;
		}

		static bool n_HasCaseAccess_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applicationPermissions)
		{
			// Finds the managed object for the Java caller and wraps its list argument without
			// ownership, since Java keeps both references; the boolean goes straight back to Java.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.FromJniHandle (native_applicationPermissions, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.HasCaseAccess (applicationPermissions);
			return __result;
		}
#pragma warning restore 0169

		IntPtr id_hasCaseAccess_Ljava_util_List_;
		public unsafe bool HasCaseAccess (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>? applicationPermissions)
		{
			// Looked up once per wrapper against the concrete class and then reused; the field
			// stays zero until the first call.
			if (id_hasCaseAccess_Ljava_util_List_ == IntPtr.Zero)
				id_hasCaseAccess_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "hasCaseAccess", "(Ljava/util/List;)Z");
			IntPtr native_applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.ToLocalJniHandle (applicationPermissions);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_applicationPermissions);
			// Virtual JNI call, so the Java object's own hasCaseAccess implementation answers.
			bool __result = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasCaseAccess_Ljava_util_List_, __args);
			// Only a non-null list created a local reference, so only then is one freed.
			if (applicationPermissions != null)
				JNIEnv.DeleteLocalRef (native_applicationPermissions);
			return __result;
		}

		static Delegate? cb_hasCommentStreamAccess_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetHasCommentStreamAccess_Ljava_util_List_Handler ()
		{
			if (cb_hasCommentStreamAccess_Ljava_util_List_ == null)
				cb_hasCommentStreamAccess_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasCommentStreamAccess_Ljava_util_List_);
			return cb_hasCommentStreamAccess_Ljava_util_List_;
		}

		static bool n_HasCommentStreamAccess_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_applicationPermissions)
		{
			// Mirror of the case-access entry point, forwarding to HasCommentStreamAccess instead.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.FromJniHandle (native_applicationPermissions, JniHandleOwnership.DoNotTransfer);
			bool __result = __this.HasCommentStreamAccess (applicationPermissions);
			return __result;
		}
#pragma warning restore 0169

		IntPtr id_hasCommentStreamAccess_Ljava_util_List_;
		public unsafe bool HasCommentStreamAccess (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>? applicationPermissions)
		{
			// Cached separately from the case-access ID, since each Java method has its own ID.
			if (id_hasCommentStreamAccess_Ljava_util_List_ == IntPtr.Zero)
				id_hasCommentStreamAccess_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "hasCommentStreamAccess", "(Ljava/util/List;)Z");
			IntPtr native_applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.ToLocalJniHandle (applicationPermissions);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_applicationPermissions);
			bool __result = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasCommentStreamAccess_Ljava_util_List_, __args);
			if (applicationPermissions != null)
				JNIEnv.DeleteLocalRef (native_applicationPermissions);
			return __result;
		}

	}
}
