/*
 * Binds a Java exception class as a sealed managed subtype of Java.Lang.Exception, so it can be
 * thrown from managed code or caught when Java throws it. A single static peer-member table, keyed
 * to the class's JNI name, serves the class handle, the managed type and instance creation. The
 * parameterless constructor makes a new Java object, and the internal one wraps an object that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services.Exceptions {
	/// <summary>
	/// Registration maps Java instances of this class onto this type, so a catch for
	/// NetworkConnectivityException matches when Java throws one.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/exceptions/NetworkConnectivityException", DoNotGenerateAcw=true)]
	public sealed class NetworkConnectivityException : global::Java.Lang.Exception {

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

		/// <summary>
		/// Wraps an exception object that already exists on the Java side instead of creating one.
		/// </summary>
		internal NetworkConnectivityException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/exceptions/NetworkConnectivityException", typeof (NetworkConnectivityException));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services.exceptions']/class[@name='NetworkConnectivityException']/constructor[@name='NetworkConnectivityException' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NetworkConnectivityException () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already gave this peer a handle for an
			// existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The new Java object's local reference must be passed to SetHandle before
			// FinishCreateInstance, which works on this peer and its handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the peer own the reference from here on.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
