/*
 * Wraps a Java object that holds a single SideMenuContent, exposed through Content, Component1 and
 * Copy. The one-argument constructor and Copy pass the content's existing Java handle rather than
 * creating new JNI objects, so there are no local references of their own to release. Instead, the
 * finally blocks keep the managed content wrapper reachable until the Java call has returned.
 * Content that comes back from Java is turned into a managed SideMenuContent by GetObject.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuState", DoNotGenerateAcw=true)]
	public sealed class SideMenuState : global::Java.Lang.Object {

		/// <summary>
		/// Per-class table that binds this type to its Java class and caches method IDs by their
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuState", typeof (SideMenuState));
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java state object, for example the one returned by Copy. The transfer
		/// value decides whether this wrapper owns the reference.
		/// </summary>
		internal SideMenuState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']/constructor[@name='SideMenuState' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SideMenuState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when base construction already attached a Java object, so the object
			// is never created twice.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']/constructor[@name='SideMenuState' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.sidemenu.viewmodel.SideMenuContent']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;)V", "")]
		public unsafe SideMenuState (global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent? content) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor, checked before the argument
			// array is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content is passed as IntPtr.Zero, so Java receives null; whether the Java
				// constructor accepts null is up to the Java class. A non-null content lends its
				// handle without transferring ownership.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;)V", this, __args);
			} finally {
				// KeepAlive keeps content reachable until this point. Without it, the garbage
				// collector could finalize content once its handle has been read, releasing the
				// reference before the Java constructor has used it.
				global::System.GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']/method[@name='getContent' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getContent", "()Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent? Content {
			get {
				const string __id = "getContent.()Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject may return an existing managed wrapper for the same Java object or
					// create one, and TransferLocalRef hands it the returned local reference. A
					// null Java result comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent? Component1 ()
		{
			// Calls the Java component1 method; which value it returns is decided by the Java
			// class, and here it has the same return type as Content.
			const string __id = "component1.()Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuState']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.sidemenu.viewmodel.SideMenuContent']]"
		[global::Android.Runtime.Register ("copy", "(Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;)Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuState;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuState Copy (global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent? content)
		{
			// Uses the same borrowed handle and KeepAlive pattern as the one-argument constructor.
			// The ! on the result asserts that the Java copy method returned a non-null object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;)Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuState;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (content);
			}
		}
	}
}
