/*
 * Wraps a Java object that implements RestApiService when no managed class already claims it, so
 * managed code can hold that object as IRestApiService. The constructor runs Validate on the
 * handle before the base class stores it, then caches a global reference to the object's own Java
 * class in class_ref, which ThresholdClass returns. Dispose releases that reference before the
 * base class drops the object handle. The static _members table, keyed to the interface's JNI
 * name, backs java_class_ref for the type check and JniPeerMembers.
 */
using System;
using Android.Runtime;

namespace Com.Syravex.Jalvenex_shared.Network {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.network']/interface[@name='RestApiService']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/RestApiService", DoNotGenerateAcw=true)]
	internal class IRestApiServiceInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Network.IRestApiService {
		/// <summary>
		/// Global reference to the wrapped object's actual Java class, which can be any class
		/// implementing the interface; this instance owns it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static global::System.IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed peer already registered for handle, or builds one; transfer tells
		/// the runtime whether to take over, copy or leave the reference it is given.
		/// </summary>
		public static global::Com.Syravex.Jalvenex_shared.Network.IRestApiService? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Network.IRestApiService> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any object whose class implements the interface. Any other
			// object throws here, inside the base constructor call and before the handle is
			// stored, so no wrapper ends up holding an object of the wrong type.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.syravex.jalvenex_shared.network.RestApiService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below keep a second Dispose call from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The object handle itself is released by the base class, after the class reference is
			// already gone.
			base.Dispose (disposing);
		}

		public IRestApiServiceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so it outlives this call, and the local
			// one is deleted at once so local references do not pile up.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/RestApiService", typeof (IRestApiServiceInvoker));
	}
}
