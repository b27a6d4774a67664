/*
 * Managed proxy for a Java LoginServiceImpl object that implements ILoginService, with no members
 * of its own beyond construction. One constructor wraps a Java reference that already exists. The
 * other builds a new Java object from four dependency wrappers by passing their raw handles to the
 * Java constructor whose signature is registered on it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Syravex.Jalvenex_shared;
using Com.Syravex.Jalvenex_shared.Network;
using Com.Syravex.Jalvenex_shared.Services;

namespace Com.Syravex.Jalvenex_shared.Auth.Domain {
	[Register ("com/syravex/jalvenex_shared/auth/domain/LoginServiceImpl", DoNotGenerateAcw=true)]
	public sealed class LoginServiceImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Auth.Domain.ILoginService {

		/// <summary>
		/// Binds the type to its Java class name. class_ref and ThresholdClass both read the class
		/// handle from it, and ThresholdType reports its managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/auth/domain/LoginServiceImpl", typeof (LoginServiceImpl));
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
		/// Wraps an existing Java object, and transfer states who owns the incoming reference.
		/// </summary>
		internal LoginServiceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/syravex/jalvenex_shared/services/RuntimeConfigurator;Lcom/syravex/jalvenex_shared/network/RestApiService;Lcom/syravex/jalvenex_shared/services/CookieJar;Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", "")]
		public unsafe LoginServiceImpl (global::Com.Syravex.Jalvenex_shared.Services.IRuntimeConfigurator? runtimeConfigurator, global::Com.Syravex.Jalvenex_shared.Network.IRestApiService? restApiService, global::Com.Syravex.Jalvenex_shared.Services.ICookieJar? cookieJar, global::Com.Syravex.Jalvenex_shared.Services.ISecureStorage? storage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance, so no
			// new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null dependency becomes a Java null argument. Any other value must be a
				// Java.Lang.Object subclass, or the cast throws InvalidCastException before the
				// Java object is created.
				__args [0] = new JniArgumentValue ((runtimeConfigurator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runtimeConfigurator).Handle);
				__args [1] = new JniArgumentValue ((restApiService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) restApiService).Handle);
				__args [2] = new JniArgumentValue ((cookieJar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cookieJar).Handle);
				__args [3] = new JniArgumentValue ((storage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) storage).Handle);
				// StartCreateInstance allocates the Java object for GetType(), and SetHandle takes
				// ownership of the returned local reference. Only then does FinishCreateInstance
				// run the Java constructor with the four arguments, so the managed peer is
				// attached to the handle before the constructor code executes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravex/jalvenex_shared/services/RuntimeConfigurator;Lcom/syravex/jalvenex_shared/network/RestApiService;Lcom/syravex/jalvenex_shared/services/CookieJar;Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravex/jalvenex_shared/services/RuntimeConfigurator;Lcom/syravex/jalvenex_shared/network/RestApiService;Lcom/syravex/jalvenex_shared/services/CookieJar;Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", this, __args);
			} finally {
				// Keeps each dependency wrapper alive until the JNI calls that use its raw handle
				// have finished, so a collection cannot release the Java object in between. It
				// sits in finally so this also holds when construction throws.
				global::System.GC.KeepAlive (runtimeConfigurator);
				global::System.GC.KeepAlive (restApiService);
				global::System.GC.KeepAlive (cookieJar);
				global::System.GC.KeepAlive (storage);
			}
		}

	}
}
