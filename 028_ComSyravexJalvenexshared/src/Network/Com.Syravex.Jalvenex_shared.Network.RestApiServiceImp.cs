/*
 * Binds a Java class that implements RestApiService, giving managed code a typed peer for Java
 * instances of it. It adds no callable members of its own. A static peer-member table keyed to the
 * class's JNI name supplies the class handle and managed type that the base Java.Lang.Object
 * overrides report. Instances can only come from wrapping an existing Java reference, because the
 * single constructor is internal.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Network {
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is produced for this type; the Java class
	/// named here is bound as it stands.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/RestApiServiceImp", DoNotGenerateAcw=true)]
	public sealed class RestApiServiceImp : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Network.IRestApiService {

		/// <summary>
		/// Raw handle of the bound Java class, read through _members; it is internal, so only this
		/// assembly sees it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether to take over the
		/// reference, copy it, or leave it with the caller.
		/// </summary>
		internal RestApiServiceImp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/RestApiServiceImp", typeof (RestApiServiceImp));
	}
}
