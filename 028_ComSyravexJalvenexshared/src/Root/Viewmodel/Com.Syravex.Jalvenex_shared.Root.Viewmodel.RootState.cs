/*
 * Wraps a Java state object that carries two flags, loggedIn and loaded, and lets managed code
 * create one, read both flags, and make changed copies. Each public constructor lets the base
 * class run with no handle. If a handle is already set by then, the peer is being built for an
 * existing Java object and creation stops; otherwise the matching Java constructor is run through
 * the static _members table. The getters, component methods and Copy call their Java methods
 * non-virtually on the wrapped handle. Copy returns a new wrapper around the Java object it gets
 * back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Root.Viewmodel {
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/root/viewmodel/RootState", DoNotGenerateAcw=true)]
	public sealed class RootState : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:Avoid type loading related exceptions", Justification = "Required for correct runtime behavior.")][global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal RootState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/root/viewmodel/RootState", typeof (RootState));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/constructor[@name='RootState' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RootState () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle is present at this point only when the runtime is building this peer for a
			// Java object that already exists; returning avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// These three steps must stay in this order. The Java object comes back as a local
			// reference, SetHandle makes it this peer's handle, and only then can
			// FinishCreateInstance, which takes this peer, complete construction.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the peer take ownership of the local reference, so nothing
			// else must delete it.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/constructor[@name='RootState' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(ZZ)V", "")]
		public unsafe RootState (bool loggedIn, bool loaded) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// stackalloc keeps the two JNI arguments on the stack, which is why the constructor is
			// unsafe. The buffer lives until the method returns, long enough for both create
			// calls.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Order must match the (ZZ)V signature, loggedIn first and loaded second. If the two
			// were swapped, new RootState(true, false) would reach Java as loggedIn false and
			// loaded true.
			__args [0] = new global::Java.Interop.JniArgumentValue (loggedIn);
			__args [1] = new global::Java.Interop.JniArgumentValue (loaded);
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZZ)V", GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ZZ)V", this, __args);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/field[@name='loaded']"
		public unsafe bool Loaded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/method[@name='getLoaded' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLoaded", "()Z", "")]
			get {
				// Nothing is cached on the managed side; every read crosses into Java.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getLoaded.()Z", this, null);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/field[@name='loggedIn']"
		public unsafe bool LoggedIn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/method[@name='getLoggedIn' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLoggedIn", "()Z", "")]
			get {
				// The key "getLoggedIn.()Z" joins the method name and its JNI signature, and
				// _members looks the method up by that key.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getLoggedIn.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Z", "")]
		public unsafe bool Component1 ()
		{
			// Returns whatever the Java component1 returns. Nothing here ties it to a named flag,
			// so read LoggedIn or Loaded when the meaning matters.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component1.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Z", "")]
		public unsafe bool Component2 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("component2.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.root.viewmodel']/class[@name='RootState']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("copy", "(ZZ)Lcom/syravex/jalvenex_shared/root/viewmodel/RootState;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Root.Viewmodel.RootState? Copy (bool loggedIn, bool loaded)
		{
			// Both flags must be given. To change only loaded, pass the current value for the
			// other one, for example Copy(state.LoggedIn, true).
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (loggedIn);
			__args [1] = new global::Java.Interop.JniArgumentValue (loaded);
			// The Java call returns a local reference. GetObject with TransferLocalRef takes that
			// reference over and either reuses a peer already registered for the object or builds
			// a new one. A Java null gives null, which is why the return type is nullable.
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Root.Viewmodel.RootState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(ZZ)Lcom/syravex/jalvenex_shared/root/viewmodel/RootState;", this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
