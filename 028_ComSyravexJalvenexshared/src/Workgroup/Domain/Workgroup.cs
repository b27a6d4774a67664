/*
 * Binds the Java Workgroup class of the workgroup domain to managed code through a single static
 * peer-members object, which holds its JNI class reference and its managed type.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Workgroup.Domain {
	/// <summary>
	/// A workgroup (client) the user belongs to.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/workgroup/domain/Workgroup", DoNotGenerateAcw=true)]
	public sealed class Workgroup : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps a Java reference that already exists, and transfer decides whether the
		/// wrapper owns that reference.
		/// </summary>
		internal Workgroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/workgroup/domain/Workgroup", typeof (Workgroup));
	}
}
