/*
 * Lets .NET create the Java PreferencesServiceImpl and use it to read, set and reset a selected
 * PrimaryModule, and to pick a startup module from a list. Each member forwards to one Java method
 * through the shared peer metadata in _members and turns the Java enum values that come back into
 * PrimaryModule wrappers. Arguments go over as raw handles or as new local references. The list
 * argument is converted to a Java list that is deleted after the call.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/PreferencesServiceImpl", DoNotGenerateAcw=true)]
	public sealed partial class PreferencesServiceImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.IPreferencesService {
		internal static IntPtr class_ref {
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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance instead of creating one; transfer decides who owns
		/// javaReference.
		/// </summary>
		internal PreferencesServiceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']/constructor[@name='PreferencesServiceImpl' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PreferencesServiceImpl () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is zero after the base call unless a Java instance is already attached; then
			// no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two-step creation with the "()V" constructor; SetHandle takes over the new local
				// reference before FinishCreateInstance.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Peer metadata for the Java class, used by every member below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/PreferencesServiceImpl", typeof (PreferencesServiceImpl));

		/// <summary>
		/// Each get and each set makes one JNI call, and nothing is cached on the managed side.
		/// </summary>
		public unsafe global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule SelectedModule {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']/method[@name='getSelectedModule' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSelectedModule", "()Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")]
			get {
				const string __id = "getSelectedModule.()Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
				// The local reference returned by getSelectedModule is handed to the PrimaryModule
				// wrapper, which takes ownership of it (TransferLocalRef).
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']/method[@name='setSelectedModule' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.services.PrimaryModule']]"
			[global::Android.Runtime.Register ("setSelectedModule", "(Lcom/syravex/jalvenex_shared/services/PrimaryModule;)V", "")]
			set {
				// JNI signature taking one PrimaryModule and returning void.
				const string __id = "setSelectedModule.(Lcom/syravex/jalvenex_shared/services/PrimaryModule;)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null value is sent to setSelectedModule as a null Java reference.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the call has used its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']/method[@name='selectDefaultModule' and count(parameter)=0]"
		[global::Android.Runtime.Register ("selectDefaultModule", "()V", "")]
		public unsafe void SelectDefaultModule ()
		{
			const string __id = "selectDefaultModule.()V";
			// Calls Java selectDefaultModule with no arguments; which module it selects is decided
			// in Java.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PreferencesServiceImpl']/method[@name='startupModule' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.syravex.jalvenex_shared.services.PrimaryModule&gt;']]"
		[global::Android.Runtime.Register ("startupModule", "(Ljava/util/List;)Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule StartupModule (global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> availableModules)
		{
			// JNI signature taking a java.util.List and returning a PrimaryModule.
			const string __id = "startupModule.(Ljava/util/List;)Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
			// Converts the managed list into a local reference to a Java list. This happens before
			// the try, and the finally deletes that reference once the call returns or throws.
			IntPtr native_availableModules = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule>.ToLocalJniHandle (availableModules);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_availableModules);
				// Calls startupModule on this object with the list as its only argument.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The result's local reference is owned by the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted even when the call throws, so failed calls leave no Java list reference
				// behind.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_availableModules);
				// Keeps availableModules reachable until the call completes.
				global::System.GC.KeepAlive (availableModules);
			}
		}
	}
}
