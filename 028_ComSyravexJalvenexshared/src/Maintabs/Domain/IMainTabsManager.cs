/*
 * Lets managed code call the Java MainTabsManager interface's permittedTabs method on any Java
 * object that implements it, and lets Java call a managed implementation through a registered
 * callback. A wrapper first checks that the object implements the interface. It then keeps a
 * global reference to the object's runtime class for method lookups until it is disposed. Outgoing
 * permission lists become temporary local references that are freed after the call, and returned
 * tab lists are wrapped together with ownership of the returned reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Domain {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.domain']/interface[@name='MainTabsManager']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/maintabs/domain/MainTabsManager", DoNotGenerateAcw=true)]
	internal class IMainTabsManagerInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManager {
		/// <summary>
		/// Binds the JNI interface name to this managed type; both the interface class handle and
		/// ThresholdType come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/maintabs/domain/MainTabsManager", typeof (IMainTabsManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose; method IDs are looked up against it.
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so a wrapper is never built
			// around an object lacking the interface; the message names the object's actual Java
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.maintabs.domain.MainTabsManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the release instead of freeing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMainTabsManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid during the current
			// native call, so it is promoted to a global reference and the local one is freed at
			// once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_permittedTabs_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetPermittedTabs_Ljava_util_List_Handler ()
		{
			// Creates the native-callable delegate once and caches it in a static field, so every
			// later request reuses the same delegate.
			if (cb_permittedTabs_Ljava_util_List_ == null)
				cb_permittedTabs_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PermittedTabs_Ljava_util_List_);
			return cb_permittedTabs_Ljava_util_List_;
		}

		static IntPtr n_PermittedTabs_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions)
		{
			// Entry from Java: looks up the managed peer and wraps the incoming list without
			// taking ownership of either reference, since Java still owns them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.IMainTabsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var permissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.ToLocalJniHandle (__this.PermittedTabs (permissions));
		}
#pragma warning restore 0169

		IntPtr id_permittedTabs_Ljava_util_List_;
		public unsafe global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>? PermittedTabs (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>? permissions)
		{
			// The method ID is fetched once per wrapper against the concrete class and reused on
			// later calls.
			if (id_permittedTabs_Ljava_util_List_ == IntPtr.Zero)
				id_permittedTabs_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "permittedTabs", "(Ljava/util/List;)Ljava/util/List;");
			IntPtr native_permissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.ToLocalJniHandle (permissions);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_permissions);
			// TransferLocalRef hands the returned local reference to the list wrapper, which then
			// owns it.
			var __rm = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_permittedTabs_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
			// A null argument passes no reference, so only a non-null list has a local reference
			// to delete.
			if (permissions != null)
				JNIEnv.DeleteLocalRef (native_permissions);
			return __rm;
		}

	}
}
