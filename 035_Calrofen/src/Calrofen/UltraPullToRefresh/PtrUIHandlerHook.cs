/*
 * Managed peer for an abstract Java class that adds no members of its own. It only supplies the
 * JNI peer lookup and the handle constructor used to wrap an existing Java object. Because it is
 * marked DoNotGenerateAcw, no Java wrapper class is generated for it.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	/// <summary>
	/// A hook run when the refresh completes; the frame waits until the hook resumes it.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", DoNotGenerateAcw=true)]
	public abstract class PtrUIHandlerHook : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrUIHandlerHook", typeof (PtrUIHandlerHook));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PtrUIHandlerHook (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
