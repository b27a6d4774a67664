/*
 * Binds OAuthRequestType to its Java enum class through one static peer-members object that holds
 * the JNI class reference and the managed type. The type declares no constants or methods of its
 * own. An instance exists only by wrapping a Java reference, and the transfer argument of the
 * internal constructor decides who owns that reference.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Network.Oauth {
	/// <summary>
	/// How an OAuth request is made; values come only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/oauth/OAuthRequestType", DoNotGenerateAcw=true)]
	public sealed class OAuthRequestType : global::Java.Lang.Enum {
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

		internal OAuthRequestType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/oauth/OAuthRequestType", typeof (OAuthRequestType));
	}
}
