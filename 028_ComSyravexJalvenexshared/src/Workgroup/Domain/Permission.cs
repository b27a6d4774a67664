/*
 * Binds the Java Permission class of the workgroup domain to managed code. The static peer-members
 * object carries its JNI class reference, and each handle and type property returns from it.
 * Unlike the Realm Permission in the user code, this type exposes no data members and only wraps
 * references received from Java.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Workgroup.Domain {
	/// <summary>
	/// A permission of the user in a workgroup; decides which tabs are offered.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/workgroup/domain/Permission", DoNotGenerateAcw=true)]
	public sealed class Permission : global::Java.Lang.Object {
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

		internal Permission (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/workgroup/domain/Permission", typeof (Permission));
	}
}
