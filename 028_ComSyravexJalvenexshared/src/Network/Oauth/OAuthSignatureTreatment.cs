/*
 * Binds OAuthSignatureTreatment to its Java enum class, with one static peer-members object behind
 * every handle and type property.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Network.Oauth {
	/// <summary>
	/// Where an OAuth signature is put; values come only from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment", DoNotGenerateAcw=true)]
	public sealed class OAuthSignatureTreatment : global::Java.Lang.Enum {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Because the class is sealed, the threshold is always this Java class; the base uses it
		/// to decide how to dispatch JNI calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal OAuthSignatureTreatment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI path must equal the Java class name, slashes included.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/network/oauth/OAuthSignatureTreatment", typeof (OAuthSignatureTreatment));
	}
}
