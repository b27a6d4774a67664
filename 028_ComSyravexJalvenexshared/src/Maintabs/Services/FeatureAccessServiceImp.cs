/*
 * Managed peer of a concrete Java class that answers two yes-or-no access checks, case access and
 * comment-stream access, from a list of Permission objects. Each check turns the managed list into
 * a Java list reference and calls the Java method through the shared JniPeerMembers entry, keyed
 * by name and JNI signature. It frees that reference afterwards. Instances either wrap an existing
 * Java object or create a new one through the no-argument constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Services {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.services']/class[@name='FeatureAccessServiceImp']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/maintabs/services/FeatureAccessServiceImp", DoNotGenerateAcw=true)]
	public sealed class FeatureAccessServiceImp : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService {
		/// <summary>
		/// Maps the JNI class name to this type; the class handle, the constructor and both access
		/// checks resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/maintabs/services/FeatureAccessServiceImp", typeof (FeatureAccessServiceImp));

		internal new static nint class_ref {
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
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes ownership of
		/// the reference.
		/// </summary>
		internal FeatureAccessServiceImp (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.services']/class[@name='FeatureAccessServiceImp']/constructor[@name='FeatureAccessServiceImp']"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FeatureAccessServiceImp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a handle, the Java object exists and creating
			// another is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object with the no-argument constructor,
			// SetHandle makes this wrapper own its local reference, and FinishCreateInstance
			// completes construction, in that order.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.services']/class[@name='FeatureAccessServiceImp']/method[@name='hasCaseAccess' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.syravex.jalvenex_shared.workgroup.domain.Permission&gt;']]"
		[global::Android.Runtime.Register ("hasCaseAccess", "(Ljava/util/List;)Z", "")]
		public unsafe bool HasCaseAccess (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>? applicationPermissions)
		{
			// The ID joins the Java method name and its JNI signature and is the key the member
			// cache resolves.
			const string __id = "hasCaseAccess.(Ljava/util/List;)Z";
			IntPtr native_applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.ToLocalJniHandle (applicationPermissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_applicationPermissions);
				// Abstract dispatch resolves the method through the object's runtime class, so the
				// Java object's own implementation answers.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the managed list reachable until the Java call has returned; the finally
				// block runs even when the call throws, so the local reference is still freed.
				global::System.GC.KeepAlive (applicationPermissions);
				// A null list produced no local reference, so there is nothing to delete.
				if (applicationPermissions != null)
					JNIEnv.DeleteLocalRef (native_applicationPermissions);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.services']/class[@name='FeatureAccessServiceImp']/method[@name='hasCommentStreamAccess' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.syravex.jalvenex_shared.workgroup.domain.Permission&gt;']]"
		[global::Android.Runtime.Register ("hasCommentStreamAccess", "(Ljava/util/List;)Z", "")]
		public unsafe bool HasCommentStreamAccess (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>? applicationPermissions)
		{
			// Same conversion, call and cleanup as HasCaseAccess, differing only in the Java
			// method this ID selects.
			const string __id = "hasCommentStreamAccess.(Ljava/util/List;)Z";
			IntPtr native_applicationPermissions = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Permission>.ToLocalJniHandle (applicationPermissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_applicationPermissions);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (applicationPermissions);
				if (applicationPermissions != null)
					JNIEnv.DeleteLocalRef (native_applicationPermissions);
			}
		}

	}
}
