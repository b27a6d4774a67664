/*
 * Binds a Java class that implements ISetUserProperty. It exposes a parameterless constructor and
 * four setters, efmUrl, userId, workgroupId and workgroupName, each passing one string to the Java
 * method of that name. Every setter has the same shape: turn the managed string into a new Java
 * string local reference, pass it as the only JNI argument, then delete that reference in finally
 * so it is freed even when the Java call throws. The calls go through InvokeAbstractVoidMethod, so
 * dispatch is virtual and reaches the implementation of the object's actual Java class. The nested
 * InterfaceConsts holds one string constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	/// <summary>
	/// Sealed and registered to the JNI class name, so a Java instance of that class surfaces in
	/// managed code as this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/SetUserPropertyImpl", DoNotGenerateAcw=true)]
	public sealed class SetUserPropertyImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.ISetUserProperty {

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
		/// Used to wrap an existing Java object; the public constructor below is the way to create
		/// a new one.
		/// </summary>
		internal SetUserPropertyImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/SetUserPropertyImpl", typeof (SetUserPropertyImpl));

		public static class InterfaceConsts {

			/// <summary>
			/// The value equals its registered Java field name. As a const it is copied into
			/// callers at compile time, so changing it here needs those callers rebuilt.
			/// </summary>
			[global::Android.Runtime.Register ("EFM_Url")]
			public const string EFMUrl = "EFM_Url";
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserPropertyImpl']/constructor[@name='SetUserPropertyImpl' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SetUserPropertyImpl () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle set during base construction means an existing Java object is being
			// wrapped, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserPropertyImpl']/method[@name='efmUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("efmUrl", "(Ljava/lang/String;)V", "")]
		public unsafe void EfmUrl (string? efmUrl)
		{
			// NewString creates a Java string held in a fresh local reference. It is created
			// before the try, so finally only ever deletes a reference that was actually made.
			var native_efmUrl = global::Android.Runtime.JNIEnv.NewString (efmUrl);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_efmUrl);
				// Virtual dispatch on the object's actual Java class. An exception thrown in Java
				// comes back here as a managed exception, and finally still frees the string.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("efmUrl.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Each JNI frame has a limited number of local references; freeing this one at
				// once lets the setters be called many times in a loop without exhausting that
				// table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_efmUrl);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserPropertyImpl']/method[@name='userId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("userId", "(Ljava/lang/String;)V", "")]
		public unsafe void UserId (string? userId)
		{
			// No null check is made, so a null userId goes to NewString as it is.
			var native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_userId);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("userId.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserPropertyImpl']/method[@name='workgroupId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("workgroupId", "(Ljava/lang/String;)V", "")]
		public unsafe void WorkgroupId (string? workgroupId)
		{
			// The Java string is not kept between calls, so passing the same value twice builds
			// two separate Java strings.
			var native_workgroupId = global::Android.Runtime.JNIEnv.NewString (workgroupId);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_workgroupId);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("workgroupId.(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_workgroupId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserPropertyImpl']/method[@name='workgroupName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("workgroupName", "(Ljava/lang/String;)V", "")]
		public unsafe void WorkgroupName (string? workgroupName)
		{
			var native_workgroupName = global::Android.Runtime.JNIEnv.NewString (workgroupName);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_workgroupName);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("workgroupName.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when the Java call above throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_workgroupName);
			}
		}

	}
}
