/*
 * Binds a Java class that implements IRuntimeConfigurator, is built from an Android Context, and
 * reads and writes settings by key, either as strings or as longs. Each accessor turns the managed
 * key, and a string value if there is one, into Java string local references. It then calls the
 * Java method virtually through the static _members table, converts any result back, and frees the
 * references in finally. Two obsolete constants mirror Java fields, a name string and the int -1.
 * The managed side keeps no copy of any setting, so every get is a round trip into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/SharedPreferencesConfigurator", DoNotGenerateAcw=true)]
	public sealed class SharedPreferencesConfigurator : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.IRuntimeConfigurator {
		/// <summary>
		/// Obsolete, so compiling against it gives a warning; as a const, its text is copied into
		/// each caller.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("PrefsName")]
		public const string PrefsName = "SharedPreferencesConfigurator";

		/// <summary>
		/// Obsolete const, copied into callers at compile time; nothing in this class reads it or
		/// PrefsName.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("UndefinedVersion")]
		public const int UndefinedVersion = -1;

		/// <summary>
		/// A static readonly field is set before the type is first used, so its place in the file
		/// relative to class_ref does not matter.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/SharedPreferencesConfigurator", typeof (SharedPreferencesConfigurator));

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

		internal SharedPreferencesConfigurator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SharedPreferencesConfigurator']/constructor[@name='SharedPreferencesConfigurator' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SharedPreferencesConfigurator (global::Android.Content.Context? context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle present here means an existing Java object is being wrapped, so the Java
			// constructor must not run again.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is passed to Java as a null reference instead of failing here;
				// whether that is accepted is up to the Java constructor.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Same order as every constructor here: create and get a local reference, make it
				// this peer's handle with SetHandle, then finish construction with the peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// KeepAlive keeps the managed Context reachable until the Java constructor
				// returns, so the collector cannot finalize it and release its handle while Java
				// still uses the raw pointer in __args.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SharedPreferencesConfigurator']/method[@name='getLong' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getLong", "(Ljava/lang/String;)J", "")]
		public unsafe long GetLong (string? key)
		{
			// Created before the try, so finally has exactly this one reference to delete.
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				// J in the signature is a Java long, 64 bits like a C# long, so the value needs no
				// conversion; a stored 5000000000 comes back as 5000000000, with no truncation.
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getLong.(Ljava/lang/String;)J", this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SharedPreferencesConfigurator']/method[@name='getSetting' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSetting", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? GetSetting (string? key)
		{
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				// The result is a local reference to a Java string, or zero for a Java null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getSetting.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// GetString with TransferLocalRef copies the text into a managed string and
				// deletes the result reference, so only native_key is left for finally; a Java
				// null comes back as a managed null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SharedPreferencesConfigurator']/method[@name='setLong' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("setLong", "(Ljava/lang/String;J)V", "")]
		public unsafe void SetLong (string? key, long value)
		{
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				// Passed by value; both sides are 64 bits, so nothing is narrowed.
				__args [1] = new global::Java.Interop.JniArgumentValue (value);
				// Virtual call, so the implementation of the object's actual Java class handles
				// the write.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setLong.(Ljava/lang/String;J)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SharedPreferencesConfigurator']/method[@name='setSetting' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setSetting", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetSetting (string? key, string? value)
		{
			var native_key = global::Android.Runtime.JNIEnv.NewString (key);
			// Two local references are live for the length of the call, and both are released in
			// finally.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setSetting.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
