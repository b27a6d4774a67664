/*
 * Gives managed code a view of a Java state object holding four values: a list of permitted
 * MainTab items, the active tab, a loading flag and a ViewError. The values are set through the
 * four-argument constructor or a copy call. They are read back through the getters or the
 * component methods, which return the same types in constructor order. Each read invokes a Java
 * method non-virtually and wraps the returned local reference, taking ownership of it; a null Java
 * result comes back as null. Outgoing objects go by their existing handles, and only the
 * permitted-tabs list needs a temporary reference that is freed after the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Maintabs.Viewmodel {
	/// <summary>
	/// DoNotGenerateAcw tells the build not to create a Java callable wrapper, because the Java
	/// class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/maintabs/viewmodel/MainTabsState", DoNotGenerateAcw=true)]
	public sealed class MainTabsState : global::Java.Lang.Object {
		/// <summary>
		/// Links the JNI class name to this type; the constructors, getters, component methods and
		/// copy resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/maintabs/viewmodel/MainTabsState", typeof (MainTabsState));

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Returns the declared Java class handle, the same one class_ref exposes.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java state object; transfer decides whether this wrapper owns the
		/// reference.
		/// </summary>
		internal MainTabsState (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MainTabsState () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor already left a handle, the Java object exists and no new
			// one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object, hands its local reference to this wrapper and finishes
			// construction, in that order.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;ZLcom/syravex/jalvenex_shared/helpers/ViewError;)V", "")]
		public unsafe MainTabsState (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>? permittedTabs, global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab? activeTab, bool isLoading, global::Com.Syravex.Jalvenex_shared.Helpers.ViewError? viewError) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the no-argument constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The list is the only argument that needs a new Java reference; the tab and error
			// already carry handles.
			IntPtr native_permittedTabs = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.ToLocalJniHandle (permittedTabs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_permittedTabs);
				// A null tab or error is passed as a zero handle, which Java receives as null.
				__args [1] = new JniArgumentValue (activeTab == null ? IntPtr.Zero : ((global::Java.Lang.Object) activeTab).Handle);
				// Passed as a JNI boolean, with no reference involved.
				__args [2] = new JniArgumentValue (isLoading);
				__args [3] = new JniArgumentValue (viewError == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewError).Handle);
				// The signature string selects the four-argument Java constructor, so __args must
				// follow its order: list, tab, flag, error.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;ZLcom/syravex/jalvenex_shared/helpers/ViewError;)V", this.GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;ZLcom/syravex/jalvenex_shared/helpers/ViewError;)V", this, __args);
			} finally {
				// Keeps the three managed arguments reachable until the Java constructor has
				// finished, so the objects behind the raw handles in __args are not collected
				// during the call.
				global::System.GC.KeepAlive (permittedTabs);
				global::System.GC.KeepAlive (activeTab);
				global::System.GC.KeepAlive (viewError);
				// Runs in finally, so the list's local reference is freed even if construction
				// throws; a null list created none.
				if (permittedTabs != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_permittedTabs);
			}
		}

		/// <summary>
		/// Each getter below calls its Java method on this object and converts the result; nothing
		/// is cached, so every read crosses into Java.
		/// </summary>
		public unsafe global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab? ActiveTab {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='getActiveTab' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getActiveTab", "()Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;", "")]
			get {
				const string __id = "getActiveTab.()Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;";
			
				// Non-virtual call to the Java getter; TransferLocalRef lets the returned wrapper
				// own the local reference, and a null result gives null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsLoading {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='isLoading' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isLoading", "()Z", "")]
			get {
				const string __id = "isLoading.()Z";
			
				// Reads the flag straight from the Java getter; a boolean needs no reference
				// handling.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>? PermittedTabs {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='getPermittedTabs' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPermittedTabs", "()Ljava/util/List;", "")]
			get {
				const string __id = "getPermittedTabs.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the returned Java list, taking ownership of its local reference; a null
				// result gives null.
				return global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Syravex.Jalvenex_shared.Helpers.ViewError? ViewError {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='getViewError' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getViewError", "()Lcom/syravex/jalvenex_shared/helpers/ViewError;", "")]
			get {
				const string __id = "getViewError.()Lcom/syravex/jalvenex_shared/helpers/ViewError;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Same pattern as ActiveTab, applied to the error object.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Helpers.ViewError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab> Component1 ()
		{
			// component1 to component4 return values typed as the constructor's four parameters,
			// in the same order: list, tab, flag, error.
			const string __id = "component1.()Ljava/util/List;";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Same list wrapping and ownership transfer as the PermittedTabs getter.
			return global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab? Component2 ()
		{
			const string __id = "component2.()Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Z", "")]
		public unsafe bool Component3 ()
		{
			const string __id = "component3.()Z";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Lcom/syravex/jalvenex_shared/helpers/ViewError;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Helpers.ViewError? Component4 ()
		{
			const string __id = "component4.()Lcom/syravex/jalvenex_shared/helpers/ViewError;";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Helpers.ViewError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.maintabs.viewmodel']/class[@name='MainTabsState']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.util.List'] and parameter[2][@type='com.syravex.jalvenex_shared.maintabs.domain.MainTab'] and parameter[3][@type='boolean'] and parameter[4][@type='com.syravex.jalvenex_shared.helpers.ViewError']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/util/List;Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;ZLcom/syravex/jalvenex_shared/helpers/ViewError;)Lcom/syravex/jalvenex_shared/maintabs/viewmodel/MainTabsState;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Maintabs.Viewmodel.MainTabsState? Copy (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>? permittedTabs, global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab? activeTab, bool isLoading, global::Com.Syravex.Jalvenex_shared.Helpers.ViewError? viewError)
		{
			// Calls the Java copy method with all four values given explicitly; to keep a field
			// unchanged, pass the current value read from its getter.
			const string __id = "copy.(Ljava/util/List;Lcom/syravex/jalvenex_shared/maintabs/domain/MainTab;ZLcom/syravex/jalvenex_shared/helpers/ViewError;)Lcom/syravex/jalvenex_shared/maintabs/viewmodel/MainTabsState;";
			// Only the list gets a temporary local reference; the tab and error go by their
			// existing handles, or zero for null.
			IntPtr native_permittedTabs = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Maintabs.Domain.MainTab>.ToLocalJniHandle (permittedTabs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_permittedTabs);
				__args [1] = new JniArgumentValue (activeTab == null ? IntPtr.Zero : ((global::Java.Lang.Object) activeTab).Handle);
				__args [2] = new JniArgumentValue (isLoading);
				__args [3] = new JniArgumentValue (viewError == null ? IntPtr.Zero : ((global::Java.Lang.Object) viewError).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned state object, taking ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Maintabs.Viewmodel.MainTabsState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers alive until copy returns, and frees the list's local
				// reference even if the call throws.
				global::System.GC.KeepAlive (permittedTabs);
				global::System.GC.KeepAlive (activeTab);
				global::System.GC.KeepAlive (viewError);
				if (permittedTabs != null)
					JNIEnv.DeleteLocalRef (native_permittedTabs);
			}
		}
	}
}
