/*
 * Managed binding that forwards a static Java pull-down check through JNI. The method is looked up
 * by its Java name and signature, the three views go over as raw handles, and the Java boolean
 * comes back unchanged. The class is abstract and marked DoNotGenerateAcw, so no Java wrapper is
 * generated and instances only wrap existing Java objects.
 */
using System;

using Android.Runtime;
using Android.Views;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	/// <summary>
	/// The library's default PtrHandler check: content that cannot scroll up any further may be
	/// pulled down.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrDefaultHandler", DoNotGenerateAcw=true)]
	public abstract class PtrDefaultHandler : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("in/dormetra/cube/views/ptr/PtrDefaultHandler", typeof (PtrDefaultHandler));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PtrDefaultHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Default implementation for checking if the content can be pulled down.
		/// </summary>
		[Register ("checkContentCanBePulledDown", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "")]
		public static unsafe bool CheckContentCanBePulledDown (PtrFrameLayout frame, View content, View header)
		{
			// Name plus JNI signature; it must match the Java method exactly for the lookup to
			// succeed.
			const string __id = "checkContentCanBePulledDown.(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument goes over as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
				__args [1] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				__args [2] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			} finally {
				// Keeps each wrapper alive until the call returns, so its handle is not released
				// mid-call.
				GC.KeepAlive (frame);
				GC.KeepAlive (content);
				GC.KeepAlive (header);
			}
		}
	}
}
