/*
 * Binds the managed SonomaAuthResponse to its Java class. The static peer-members object holds the
 * class's JNI reference, and the handle and type properties all read from it. Objects are only
 * wrapped around an existing Java reference through the internal constructor.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain {
	/// <summary>
	/// The sign-in result the app works with, made from the DTO by SonomaAuthResponseKt.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/auth/domain/SonomaAuthResponse", DoNotGenerateAcw=true)]
	public sealed class SonomaAuthResponse : global::Java.Lang.Object {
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
		/// transfer says whether this wrapper takes over, duplicates or just borrows the reference
		/// passed in.
		/// </summary>
		internal SonomaAuthResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/SonomaAuthResponse", typeof (SonomaAuthResponse));
	}
}
