/*
 * Wraps a Java enum of modules: four of its constants appear here as static properties, alongside
 * the enum's standard valueOf and values methods. Each access makes a JNI call through the static
 * peer metadata in _members and wraps the Java result as a PrimaryModule. The values are therefore
 * read from Java each time rather than stored in .NET.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/PrimaryModule", DoNotGenerateAcw=true)]
	public sealed partial class PrimaryModule : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java enum class, read from _members.
		/// </summary>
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
		/// The only constructor; instances come from Java, through the static members below or from
		/// other bound methods.
		/// </summary>
		internal PrimaryModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static peer metadata used by every member below for static method calls and field reads.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/PrimaryModule", typeof (PrimaryModule));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")]
		public static unsafe global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
			// Local reference to the name as a Java string, deleted in the finally whether or not
			// the call throws.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				// Java valueOf matches the constant name exactly: "Legal" gives the Legal
				// constant. For an unknown name the Java method throws IllegalArgumentException,
				// which reaches the caller.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")]
		public static unsafe global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule[] Values ()
		{
			const string __id = "values.()[Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
			// values() returns a new Java array in the enum's declaration order; GetArray takes
			// over its local reference and builds a managed array of wrappers.
			return (global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/field[@name='Cases']"
		[global::Android.Runtime.Register ("Cases")]
		public static global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule Cases {
			get {
				const string __id = "Cases.Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
				// Reads the static enum field on each access and gives the returned local
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/field[@name='CommentStream']"
		[global::Android.Runtime.Register ("CommentStream")]
		public static global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule CommentStream {
			get {
				// The same field read as Cases, here for CommentStream; __id holds the field name
				// followed by its JNI type.
				const string __id = "CommentStream.Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/field[@name='Legal']"
		[global::Android.Runtime.Register ("Legal")]
		public static global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule Legal {
			get {
				// The same field read pattern, for Legal.
				const string __id = "Legal.Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='PrimaryModule']/field[@name='Logout']"
		[global::Android.Runtime.Register ("Logout")]
		public static global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule Logout {
			get {
				// The same field read pattern, for Logout.
				const string __id = "Logout.Lcom/syravex/jalvenex_shared/services/PrimaryModule;";
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.PrimaryModule> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
