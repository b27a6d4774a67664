using System;

using Android.Runtime;
using Android.Views;

using Java.Interop;

namespace Calrofen.UltraPullToRefresh {

	/// <summary>
	/// The library's default PtrHandler: a refresh may start when the content cannot scroll up any
	/// further. The check is plain view logic, so it runs here without a Java call.
	/// </summary>
	[global::Android.Runtime.Register ("in/dormetra/cube/views/ptr/PtrDefaultHandler", DoNotGenerateAcw=true)]
	public abstract class PtrDefaultHandler : global::Java.Lang.Object, global::Calrofen.UltraPullToRefresh.IPtrHandler {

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

		protected PtrDefaultHandler () {}

		[Register ("canChildScrollUp", "(Landroid/view/View;)Z", "")]
		public static bool CanChildScrollUp (View view)
		{
			return view.CanScrollVertically (-1);
		}

		/// <summary>
		/// Default implementation for checking if the content can be pulled down.
		/// </summary>
		[Register ("checkContentCanBePulledDown", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "")]
		public static bool CheckContentCanBePulledDown (PtrFrameLayout frame, View content, View header)
		{
			return !CanChildScrollUp (content);
		}

		[Register ("checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "")]
		public virtual bool CheckCanDoRefresh (PtrFrameLayout frame, View content, View header)
		{
			return CheckContentCanBePulledDown (frame, content, header);
		}

		[Register ("onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "")]
		public abstract void OnRefreshBegin (PtrFrameLayout frame);
	}
}
