/*
 * Lets .NET create the Java NetworkConnectionImpl from an Android Context and ask whether a
 * network connection can be made. The constructor passes the context's handle to the Java
 * constructor and attaches the new object to this wrapper. CanConnectToNetwork then calls the Java
 * method and returns its boolean.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='NetworkConnectionImpl']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/NetworkConnectionImpl", DoNotGenerateAcw=true)]
	public sealed partial class NetworkConnectionImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.INetworkConnection {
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
		internal NetworkConnectionImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='NetworkConnectionImpl']/constructor[@name='NetworkConnectionImpl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe NetworkConnectionImpl (global::Android.Content.Context context) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is zero after the base call unless a Java instance is already attached, in
			// which case construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is passed to the Java constructor as a null Java reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The signature string must match the Java constructor that takes a Context. The
				// same arguments go to both creation steps, and SetHandle between them takes over
				// the new local reference.
				global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context reachable while its raw handle sits in the argument array.
				global::System.GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Peer metadata for the Java class, used by both the constructor and CanConnectToNetwork.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/NetworkConnectionImpl", typeof (NetworkConnectionImpl));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='NetworkConnectionImpl']/method[@name='canConnectToNetwork' and count(parameter)=0]"
		[global::Android.Runtime.Register ("canConnectToNetwork", "()Z", "")]
		public unsafe bool CanConnectToNetwork ()
		{
			// "()Z" is the JNI signature for no parameters and a boolean result; since there are
			// no arguments, null stands in for the argument list.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("canConnectToNetwork.()Z", this, null);
		}
	}
}
