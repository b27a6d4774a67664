// Stand-in for the binding of the glue tools Kotlin library's `abstract class GlueViewModel :
// ViewModel()`, the base of glued native view models; its onCleared hands the view model to
// GlueNative's on-cleared callback (Java side: JavaSide/GlueNativeJavaSide.cs). The managed-only
// members of IGlueViewModel are the binding's Additions part.
using System;
using Android.Runtime;
using Java.Interop;

namespace GlueToolsBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.gluetools']/class[@name='GlueViewModel']"
	[global::Android.Runtime.Register ("com/gluetools/GlueViewModel", DoNotGenerateAcw=true)]
	public abstract partial class GlueViewModel : global::AndroidX.Lifecycle.ViewModel, global::GlueToolsBinding.IGlueViewModel {
		internal new static IntPtr class_ref {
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

		protected GlueViewModel (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/gluetools/GlueViewModel", typeof (global::GlueToolsBinding.GlueViewModel));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.gluetools']/class[@name='GlueViewModel']/constructor[@name='GlueViewModel' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe GlueViewModel () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
	}

	// Additions: the managed-only side of IGlueViewModel.
	public abstract partial class GlueViewModel {
		public object? ManagedViewModel { get; set; }

		public IDisposable[]? GluedMembers { get; set; }

		public void Cleanup ()
		{
			var members = GluedMembers;
			GluedMembers = null;
			ManagedViewModel = null;
			if (members == null)
				return;
			foreach (var member in members)
				member.Dispose ();
		}
	}
}
