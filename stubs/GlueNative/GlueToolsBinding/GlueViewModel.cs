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
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected GlueViewModel (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/gluetools/GlueViewModel", typeof (global::GlueToolsBinding.GlueViewModel));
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
