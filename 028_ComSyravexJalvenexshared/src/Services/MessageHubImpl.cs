/*
 * Lets .NET create a Java MessageHubImpl object and publish any Java object to it. The public
 * constructor builds the Java instance through JNI and attaches it to this wrapper. Publish then
 * passes its argument to the Java publish method through the same peer metadata.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='MessageHubImpl']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/MessageHubImpl", DoNotGenerateAcw=true)]
	public sealed partial class MessageHubImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.IMessageHub {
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
		internal MessageHubImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='MessageHubImpl']/constructor[@name='MessageHubImpl' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MessageHubImpl () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so Handle is zero unless a Java instance is already
			// attached; in that case no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation is split into two steps. The reference from StartCreateInstance is
				// handed to this wrapper with SetHandle, which takes over the local reference,
				// before FinishCreateInstance completes the no-argument construction.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Peer metadata for the Java class, shared by the constructor and Publish.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/MessageHubImpl", typeof (MessageHubImpl));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='MessageHubImpl']/method[@name='publish' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("publish", "(Ljava/lang/Object;)V", "")]
		public unsafe void Publish (global::Java.Lang.Object message) {
			// Lookup key made of the Java method name and its JNI signature, which takes one
			// Object and returns void.
			const string __id = "publish.(Ljava/lang/Object;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null message is sent as a null Java reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((message == null) ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps message reachable until the JNI call has finished with its raw handle.
				global::System.GC.KeepAlive (message);
			}
		}
	}
}
