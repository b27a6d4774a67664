/*
 * Exposes a Java interface to .NET: it has four void methods that each take one string, plus the
 * EFM_Url string constant. Calls go in both directions. When Java calls a method on a managed
 * implementation, it reaches the static n_ callbacks through handler delegates that the
 * interface's Register attributes name by string. When .NET holds a Java object of this interface,
 * the invoker class wraps it, keeps its runtime class as a global reference, looks up each method
 * ID on first use and calls through JNI. Each outgoing string becomes a Java string local
 * reference that is deleted right after the call, and the nested Companion class wraps the Java
 * companion object and repeats the constant.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']"
	[Register ("com/syravex/jalvenex_shared/services/SetUserProperty", "", "Com.Syravex.Jalvenex_shared.Services.ISetUserPropertyInvoker")]
	public partial interface ISetUserProperty : IJavaObject, IJavaPeerable {
		/// <summary>
		/// Peer metadata for the interface itself, keyed by its JNI class name; the final true
		/// marks the type as an interface. Code inside Companion does not see this field, because
		/// Companion declares its own _members.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/SetUserProperty", typeof (ISetUserProperty), true);

		// The following are fields from: Com.Syravex.Jalvenex_shared.Services.SetUserProperty

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']/field[@name='EFMUrl']"
		[global::Android.Runtime.Register ("EFM_Url")]
		public const string EFMUrl = (string) "EFM_Url";

		// The following are methods from: Com.Syravex.Jalvenex_shared.Services.SetUserProperty

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']/method[@name='efmUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("efmUrl", "(Ljava/lang/String;)V", "GetEfmUrl_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISetUserPropertyInvoker, JalvenexSharedKotlinAndroidBinding")]
		void EfmUrl (string efmUrl);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']/method[@name='userId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("userId", "(Ljava/lang/String;)V", "GetUserId_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISetUserPropertyInvoker, JalvenexSharedKotlinAndroidBinding")]
		void UserId (string userId);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']/method[@name='workgroupId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("workgroupId", "(Ljava/lang/String;)V", "GetWorkgroupId_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISetUserPropertyInvoker, JalvenexSharedKotlinAndroidBinding")]
		void WorkgroupId (string workgroupId);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='SetUserProperty']/method[@name='workgroupName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("workgroupName", "(Ljava/lang/String;)V", "GetWorkgroupName_Ljava_lang_String_Handler:Com.Syravex.Jalvenex_shared.Services.ISetUserPropertyInvoker, JalvenexSharedKotlinAndroidBinding")]
		void WorkgroupName (string workgroupName);

		// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserProperty.Companion']"
		[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/SetUserProperty$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Handle of the Java companion class, read from Companion's own _members rather than
			/// the interface's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Lets the Java.Lang.Object base route field and method access through the
				// companion's metadata.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The two threshold members give the base class the companion's Java class and
				// managed type; both come from the same _members, so they stay consistent with its
				// class name.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java companion object; transfer decides whether this wrapper takes
			/// ownership of javaReference or leaves it with the caller.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}


			/// <summary>
			/// '$' is the JNI separator for a nested class, so this name points at the companion
			/// inside SetUserProperty.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/SetUserProperty$Companion", typeof (Companion));
			// Metadata.xml XPath field reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='SetUserProperty.Companion']/field[@name='EFMUrl']"
			[global::Android.Runtime.Register ("EFM_Url")]
			public const string EFMUrl = (string) "EFM_Url";
		}
	}

	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/SetUserProperty", DoNotGenerateAcw=true)]
	internal partial class ISetUserPropertyInvoker : global::Java.Lang.Object, ISetUserProperty {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, which can be any class
		/// implementing the interface; it is set once in the constructor and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself; in this class only Validate uses it, to test that
		/// a handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Unlike the companion, the invoker reports the wrapped object's own class rather than
			// the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a Java handle, typed as the interface; transfer has the
		/// same ownership meaning as in the constructor.
		/// </summary>
		public static ISetUserProperty GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISetUserProperty> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object doesn't implement
		/// SetUserProperty throws InvalidCastException, naming the actual Java class, before any
		/// wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.services.SetUserProperty"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class global reference and zeros the field, so a repeated Dispose skips
			// the delete; the base then releases the object handle itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISetUserPropertyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only for the current JNI frame,
			// so it is promoted to a global one for the invoker's lifetime and the local one is
			// freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is cached on first request. The handler method is found through the name
		/// string in the interface's Register attribute, so renaming it breaks the link from Java
		/// to .NET.
		/// </summary>
		static Delegate cb_efmUrl_Ljava_lang_String_;
		static Delegate GetEfmUrl_Ljava_lang_String_Handler ()
		{
			if (cb_efmUrl_Ljava_lang_String_ == null)
				cb_efmUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_EfmUrl_Ljava_lang_String_);
			return cb_efmUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls efmUrl on a managed implementation. It finds the managed
		/// object for native__this and converts the Java string argument without taking ownership
		/// of either reference, then calls the interface method; the ! operators check nothing at
		/// run time.
		/// </summary>
		static void n_EfmUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_efmUrl)
		{
			ISetUserProperty __this = global::Java.Lang.Object.GetObject<ISetUserProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? efmUrl = global::Android.Runtime.JNIEnv.GetString (native_efmUrl, JniHandleOwnership.DoNotTransfer);
			__this.EfmUrl (efmUrl!);
		}

		/// <summary>
		/// Method ID cached per invoker instance: the first EfmUrl call looks it up on class_ref,
		/// and later calls reuse it.
		/// </summary>
		IntPtr id_efmUrl_Ljava_lang_String_;
		public unsafe void EfmUrl (string efmUrl)
		{
			if (id_efmUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_efmUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "efmUrl", "(Ljava/lang/String;)V");
			// Local reference to a new Java string; it is deleted after the call, so repeated
			// calls don't pile up local references in the current frame.
			IntPtr native_efmUrl = JNIEnv.NewString (efmUrl);
			// One stack slot for the single string argument, freed when the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_efmUrl);
			// Calls efmUrl(String) on the wrapped Java object through the method ID found above.
			JNIEnv.CallVoidMethod (Handle, id_efmUrl_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_efmUrl);
		}

		/// <summary>
		/// The userId path mirrors efmUrl: a cached handler delegate, a callback from Java into
		/// .NET, and a call from .NET into Java with a method ID found lazily.
		/// </summary>
		static Delegate cb_userId_Ljava_lang_String_;
		static Delegate GetUserId_Ljava_lang_String_Handler ()
		{
			if (cb_userId_Ljava_lang_String_ == null)
				cb_userId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UserId_Ljava_lang_String_);
			return cb_userId_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to userId on a managed implementation; neither reference is
		/// taken over.
		/// </summary>
		static void n_UserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			ISetUserProperty __this = global::Java.Lang.Object.GetObject<ISetUserProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? userId = global::Android.Runtime.JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
			__this.UserId (userId!);
		}

		IntPtr id_userId_Ljava_lang_String_;
		/// <summary>
		/// Converts userId to a Java string, calls userId(String) on the wrapped object, then frees
		/// the string reference.
		/// </summary>
		public unsafe void UserId (string userId)
		{
			if (id_userId_Ljava_lang_String_ == IntPtr.Zero)
				id_userId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "userId", "(Ljava/lang/String;)V");
			IntPtr native_userId = JNIEnv.NewString (userId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_userId);
			JNIEnv.CallVoidMethod (Handle, id_userId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_userId);
		}

		/// <summary>
		/// The workgroupId path follows the same pattern as efmUrl and userId.
		/// </summary>
		static Delegate cb_workgroupId_Ljava_lang_String_;
		static Delegate GetWorkgroupId_Ljava_lang_String_Handler ()
		{
			if (cb_workgroupId_Ljava_lang_String_ == null)
				cb_workgroupId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WorkgroupId_Ljava_lang_String_);
			return cb_workgroupId_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to workgroupId on a managed implementation.
		/// </summary>
		static void n_WorkgroupId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_workgroupId)
		{
			ISetUserProperty __this = global::Java.Lang.Object.GetObject<ISetUserProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? workgroupId = global::Android.Runtime.JNIEnv.GetString (native_workgroupId, JniHandleOwnership.DoNotTransfer);
			__this.WorkgroupId (workgroupId!);
		}

		IntPtr id_workgroupId_Ljava_lang_String_;
		/// <summary>
		/// Lazily finds the workgroupId method ID, then sends the string as a temporary local
		/// reference.
		/// </summary>
		public unsafe void WorkgroupId (string workgroupId)
		{
			if (id_workgroupId_Ljava_lang_String_ == IntPtr.Zero)
				id_workgroupId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "workgroupId", "(Ljava/lang/String;)V");
			IntPtr native_workgroupId = JNIEnv.NewString (workgroupId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_workgroupId);
			JNIEnv.CallVoidMethod (Handle, id_workgroupId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_workgroupId);
		}

		/// <summary>
		/// The workgroupName path follows the same pattern as the other three methods.
		/// </summary>
		static Delegate cb_workgroupName_Ljava_lang_String_;
		static Delegate GetWorkgroupName_Ljava_lang_String_Handler ()
		{
			if (cb_workgroupName_Ljava_lang_String_ == null)
				cb_workgroupName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WorkgroupName_Ljava_lang_String_);
			return cb_workgroupName_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to workgroupName on a managed implementation.
		/// </summary>
		static void n_WorkgroupName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_workgroupName)
		{
			ISetUserProperty __this = global::Java.Lang.Object.GetObject<ISetUserProperty> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? workgroupName = global::Android.Runtime.JNIEnv.GetString (native_workgroupName, JniHandleOwnership.DoNotTransfer);
			__this.WorkgroupName (workgroupName!);
		}

		IntPtr id_workgroupName_Ljava_lang_String_;
		/// <summary>
		/// Lazily finds the workgroupName method ID, then sends the string as a temporary local
		/// reference that is deleted afterwards.
		/// </summary>
		public unsafe void WorkgroupName (string workgroupName)
		{
			if (id_workgroupName_Ljava_lang_String_ == IntPtr.Zero)
				id_workgroupName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "workgroupName", "(Ljava/lang/String;)V");
			IntPtr native_workgroupName = JNIEnv.NewString (workgroupName);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_workgroupName);
			JNIEnv.CallVoidMethod (Handle, id_workgroupName_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_workgroupName);
		}

		/// <summary>
		/// Peer metadata keyed by the interface's JNI name but bound to the invoker type; the
		/// static java_class_ref reads the class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/SetUserProperty", typeof (ISetUserPropertyInvoker));
	}
}
