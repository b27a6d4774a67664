/*
 * Exposes two Java types from a shared services package to managed code through JNI. CookieJarImpl
 * fronts a Java object. Its constructor creates that object around a secure-storage argument. Get,
 * Remove and Set turn managed strings and dictionaries into Java local references, call the
 * matching Java method by name and signature through a static member table, and then release those
 * references. IAnalyticsInvoker wraps a Java object that implements the Analytics interface: its
 * outgoing calls resolve method IDs lazily on the object's own class, while its static n_
 * callbacks run the other way, converting Java arguments for a managed implementation and
 * returning its result to Java.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace Com.Syravex.Jalvenex_shared.Services {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='CookieJarImpl']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/CookieJarImpl", DoNotGenerateAcw=true)]
	public sealed class CookieJarImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.ICookieJar {

		/// <summary>
		/// JNI handle of the Java CookieJarImpl class, read from the static member table rather
		/// than stored per instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Threshold class and type tell the Java.Lang.Object base where this binding's own class
		/// lies; both point at CookieJarImpl itself, and the class is sealed, so no managed
		/// subclass can sit below them.
		/// </summary>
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
		/// Wraps an existing Java object instead of creating one; transfer decides whether this
		/// peer takes over the given reference or leaves it with the caller.
		/// </summary>
		internal CookieJarImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Member table for the Java class; the Invoke calls below look up methods through it by
		/// name-plus-signature strings, so those strings must match the Java declarations exactly
		/// or the lookup fails when the method is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/CookieJarImpl", typeof (CookieJarImpl));

		/// <summary>
		/// Hands the static table to the base class so its lookups run against CookieJarImpl.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='CookieJarImpl']/constructor[@name='CookieJarImpl' and count(parameter)=1 and parameter[1][@type='com.syravex.jalvenex_shared.services.SecureStorage']]"
		[Register (".ctor", "(Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", "")]
		public unsafe CookieJarImpl (global::Com.Syravex.Jalvenex_shared.Services.ISecureStorage? secureStorage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this peer is already bound to a Java object, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot for the single constructor parameter; the signature string
				// below declares one SecureStorage parameter and a void return.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null storage becomes a Java null; otherwise the argument must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before any Java object
				// exists.
				__args [0] = new JniArgumentValue ((secureStorage == null) ? IntPtr.Zero : ((global::Java.Lang.Object)secureStorage).Handle);
				// Creation is split in two: StartCreateInstance obtains the Java object, SetHandle
				// binds it to this peer and takes over the local reference, and only then does
				// FinishCreateInstance complete construction with the same arguments, so the peer
				// already holds its handle for that step.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravex/jalvenex_shared/services/SecureStorage;)V", this, __args);
			} finally {
				// Keeps the storage object reachable until the JNI calls above finish, so it
				// cannot be collected while Java is still using its raw handle.
				global::System.GC.KeepAlive (secureStorage);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='CookieJarImpl']/method[@name='get' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Get (string? url, string? userName)
		{
			// Both strings become Java local references; they are deleted in the finally block
			// because a thread's local-reference table is limited while it stays in managed code.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_userName = JNIEnv.NewString (userName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_userName);
				// Dispatch goes through the Java object's own class by the name.signature key, so
				// an overriding Java implementation runs. The returned java.util.Map local
				// reference is handed to FromJniHandle with TransferLocalRef, which takes
				// ownership, so it is not deleted here.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("get.(Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", this, __args);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_userName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='CookieJarImpl']/method[@name='remove' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("remove", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void Remove (string? url, string? userName)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_userName = JNIEnv.NewString (userName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_userName);
				// Same marshalling as Get but through the void dispatch; nothing comes back, so
				// only the two argument references need releasing.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("remove.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_userName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/class[@name='CookieJarImpl']/method[@name='set' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map']]"
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe void Set (string? url, string? userName, global::System.Collections.Generic.IDictionary<string, string>? newCookies)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_userName = JNIEnv.NewString (userName);
			// The dictionary is turned into a Java map local reference, a third reference that
			// must be released along with the two strings.
			IntPtr native_newCookies = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (newCookies);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_userName);
				__args [2] = new JniArgumentValue (native_newCookies);
				// Slot order url, userName, map matches the three-part Java signature, two Strings
				// then a Map, with a void return.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("set.(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_userName);
				JNIEnv.DeleteLocalRef (native_newCookies);
				// KeepAlive holds the managed dictionary until the Java call has returned, so it
				// cannot be collected while Java may still read the map.
				global::System.GC.KeepAlive (newCookies);
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syravex.jalvenex_shared.services']/interface[@name='Analytics']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/services/Analytics", DoNotGenerateAcw=true)]
	internal class IAnalyticsInvoker : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Services.IAnalytics {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not to the Analytics
		/// interface; method IDs below are resolved against it, and Dispose frees it and sets it
		/// back to zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the Analytics interface itself, used by Validate to check that a handle
		/// implements it.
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

		/// <summary>
		/// Returns the concrete class of the wrapped object, so the base sees the real Java class
		/// rather than the interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Turns a raw handle into the managed IAnalytics, reusing an existing peer when the
		/// runtime has one; transfer says who owns the handle.
		/// </summary>
		public static global::Com.Syravex.Jalvenex_shared.Services.IAnalytics? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor receives the handle, so a Java object that does not
		/// implement Analytics is rejected with InvalidCastException naming its real class before
		/// this wrapper holds anything.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syravex.jalvenex_shared.services.Analytics"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base releases the object handle; resetting
		/// it to zero keeps a second Dispose from deleting the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAnalyticsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it stays
			// valid across calls and threads, and the local copy is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of error, created on first request by the
		/// getter below and reused afterwards; the other cb_ fields follow the same pattern for
		/// their own methods.
		/// </summary>
		static Delegate? cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_Handler ()
		{
			if (cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_ == null)
				cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_L) n_Error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_);
			return cb_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point when Java calls error on an object backed by a managed implementation.
		/// Arguments arrive with DoNotTransfer because Java still owns them, and the result goes
		/// back as a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_Error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceNamespace, IntPtr native_sourceClass, IntPtr native_sourceFunction, IntPtr native_eventParams, IntPtr native_exception)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? sourceNamespace = JNIEnv.GetString (native_sourceNamespace, JniHandleOwnership.DoNotTransfer);
			string? sourceClass = JNIEnv.GetString (native_sourceClass, JniHandleOwnership.DoNotTransfer);
			string? sourceFunction = JNIEnv.GetString (native_sourceFunction, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? eventParams = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_eventParams, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? exception = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_exception, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, string>? __ret = __this.Error (sourceNamespace, sourceClass, sourceFunction, eventParams, exception);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per wrapper instance; zero means it has not been looked up yet. Because
		/// it is resolved on class_ref, each wrapper resolves the ID for its own implementation
		/// class.
		/// </summary>
		IntPtr id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_;
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Error (string? sourceNamespace, string? sourceClass, string? sourceFunction, global::System.Collections.Generic.IDictionary<string, string>? eventParams, global::Java.Lang.Throwable? exception)
		{
			if (id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/lang/Throwable;)Ljava/util/Map;");
			IntPtr native_sourceNamespace = JNIEnv.NewString (sourceNamespace);
			IntPtr native_sourceClass = JNIEnv.NewString (sourceClass);
			IntPtr native_sourceFunction = JNIEnv.NewString (sourceFunction);
			IntPtr native_eventParams = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (eventParams);
			// Five slots in Java signature order; the Throwable goes last and is passed as its own
			// handle, so no extra local reference is created for it.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_sourceNamespace);
			__args [1] = new JValue (native_sourceClass);
			__args [2] = new JValue (native_sourceFunction);
			__args [3] = new JValue (native_eventParams);
			__args [4] = new JValue (exception);
			// CallObjectMethod is a virtual call on the wrapped object. Its Map result is a local
			// reference taken over by FromJniHandle, while the four argument references created
			// above are deleted once the call returns.
			global::System.Collections.Generic.IDictionary<string, string>? __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_error_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Ljava_lang_Throwable_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_sourceNamespace);
			JNIEnv.DeleteLocalRef (native_sourceClass);
			JNIEnv.DeleteLocalRef (native_sourceFunction);
			JNIEnv.DeleteLocalRef (native_eventParams);
			return __ret;
		}

		static Delegate? cb_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the error handler; finish takes no Throwable, so its delegate has
		/// one object parameter fewer.
		/// </summary>
		static Delegate GetFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for finish: converts the three strings and the map, calls Finish on
		/// the managed object and returns its map to Java as a local reference.
		/// </summary>
		static IntPtr n_Finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceNamespace, IntPtr native_sourceClass, IntPtr native_sourceFunction, IntPtr native_eventParams)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? sourceNamespace = JNIEnv.GetString (native_sourceNamespace, JniHandleOwnership.DoNotTransfer);
			string? sourceClass = JNIEnv.GetString (native_sourceClass, JniHandleOwnership.DoNotTransfer);
			string? sourceFunction = JNIEnv.GetString (native_sourceFunction, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? eventParams = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_eventParams, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, string>? __ret = __this.Finish (sourceNamespace, sourceClass, sourceFunction, eventParams);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Finish (string? sourceNamespace, string? sourceClass, string? sourceFunction, global::System.Collections.Generic.IDictionary<string, string>? eventParams)
		{
			// The first call resolves finish on the concrete class with its four-parameter
			// signature and caches the ID; later calls skip the lookup.
			if (id_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "finish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;");
			IntPtr native_sourceNamespace = JNIEnv.NewString (sourceNamespace);
			IntPtr native_sourceClass = JNIEnv.NewString (sourceClass);
			IntPtr native_sourceFunction = JNIEnv.NewString (sourceFunction);
			IntPtr native_eventParams = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (eventParams);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_sourceNamespace);
			__args [1] = new JValue (native_sourceClass);
			__args [2] = new JValue (native_sourceFunction);
			__args [3] = new JValue (native_eventParams);
			// Return handling and cleanup follow Error: the result reference belongs to the
			// dictionary wrapper, and the argument references are deleted below.
			global::System.Collections.Generic.IDictionary<string, string>? __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_finish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_sourceNamespace);
			JNIEnv.DeleteLocalRef (native_sourceClass);
			JNIEnv.DeleteLocalRef (native_sourceFunction);
			JNIEnv.DeleteLocalRef (native_eventParams);
			return __ret;
		}

		/// <summary>
		/// Java declares three sendEvent overloads; each keeps its own delegate and method ID
		/// because JNI tells them apart only by signature. This one is the single-String form.
		/// </summary>
		static Delegate? cb_sendEvent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendEvent_Ljava_lang_String_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_ == null)
				cb_sendEvent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEvent_Ljava_lang_String_);
			return cb_sendEvent_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java for sendEvent(String); there is no return value, so only the id string
		/// is converted.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventId)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? eventId = JNIEnv.GetString (native_eventId, JniHandleOwnership.DoNotTransfer);
			__this.SendEvent (eventId);
		}
#pragma warning restore 0169

		IntPtr id_sendEvent_Ljava_lang_String_;
		public unsafe void SendEvent (string? eventId)
		{
			// Example: SendEvent("x") resolves sendEvent with (Ljava/lang/String;)V, while
			// SendEvent("x", "p", "v") resolves the three-String form; each ID is cached in its
			// own field, so neither lookup overwrites the other.
			if (id_sendEvent_Ljava_lang_String_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;)V");
			IntPtr native_eventId = JNIEnv.NewString (eventId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_eventId);
			JNIEnv.CallVoidMethod (Handle, id_sendEvent_Ljava_lang_String_, __args);
			// The single string reference is released after the void call returns.
			JNIEnv.DeleteLocalRef (native_eventId);
		}

		static Delegate? cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Three strings in and nothing out; each is converted with DoNotTransfer, since Java keeps
		/// the originals.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventId, IntPtr native_paramName, IntPtr native_value)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? eventId = JNIEnv.GetString (native_eventId, JniHandleOwnership.DoNotTransfer);
			string? paramName = JNIEnv.GetString (native_paramName, JniHandleOwnership.DoNotTransfer);
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.SendEvent (eventId, paramName, value);
		}
#pragma warning restore 0169

		IntPtr id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void SendEvent (string? eventId, string? paramName, string? value)
		{
			if (id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_eventId = JNIEnv.NewString (eventId);
			IntPtr native_paramName = JNIEnv.NewString (paramName);
			IntPtr native_value = JNIEnv.NewString (value);
			// Slot order eventId, paramName, value matches the Java signature; because all three
			// are Strings, swapping two would pass the wrong values without any error.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_eventId);
			__args [1] = new JValue (native_paramName);
			__args [2] = new JValue (native_value);
			JNIEnv.CallVoidMethod (Handle, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_eventId);
			JNIEnv.DeleteLocalRef (native_paramName);
			JNIEnv.DeleteLocalRef (native_value);
		}

		static Delegate? cb_sendEvent_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendEvent_Ljava_lang_String_Ljava_util_Map_);
			return cb_sendEvent_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for sendEvent(String, Map); the map is exposed as a managed
		/// IDictionary before SendEvent is called.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventId, IntPtr native_parameters)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? eventId = JNIEnv.GetString (native_eventId, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? parameters = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_parameters, JniHandleOwnership.DoNotTransfer)!;
			__this.SendEvent (eventId, parameters);
		}
#pragma warning restore 0169

		IntPtr id_sendEvent_Ljava_lang_String_Ljava_util_Map_;
		public unsafe void SendEvent (string? eventId, global::System.Collections.Generic.IDictionary<string, string>? parameters)
		{
			if (id_sendEvent_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_eventId = JNIEnv.NewString (eventId);
			// The dictionary becomes a Java map local reference alongside the id string; both are
			// deleted after the call.
			IntPtr native_parameters = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (parameters);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_eventId);
			__args [1] = new JValue (native_parameters);
			JNIEnv.CallVoidMethod (Handle, id_sendEvent_Ljava_lang_String_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_eventId);
			JNIEnv.DeleteLocalRef (native_parameters);
		}

		static Delegate? cb_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetStart_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_);
			return cb_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Mirrors the finish callback for start: the same four inputs, with a map result returned
		/// to Java as a local reference.
		/// </summary>
		static IntPtr n_Start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sourceNamespace, IntPtr native_sourceClass, IntPtr native_sourceFunction, IntPtr native_eventParams)
		{
			global::Com.Syravex.Jalvenex_shared.Services.IAnalytics __this = global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Services.IAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? sourceNamespace = JNIEnv.GetString (native_sourceNamespace, JniHandleOwnership.DoNotTransfer);
			string? sourceClass = JNIEnv.GetString (native_sourceClass, JniHandleOwnership.DoNotTransfer);
			string? sourceFunction = JNIEnv.GetString (native_sourceFunction, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string>? eventParams = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_eventParams, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, string>? __ret = __this.Start (sourceNamespace, sourceClass, sourceFunction, eventParams);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Start (string? sourceNamespace, string? sourceClass, string? sourceFunction, global::System.Collections.Generic.IDictionary<string, string>? eventParams)
		{
			// start and finish take the same parameter list, so only the method name passed to
			// GetMethodID tells them apart.
			if (id_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "start", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;");
			IntPtr native_sourceNamespace = JNIEnv.NewString (sourceNamespace);
			IntPtr native_sourceClass = JNIEnv.NewString (sourceClass);
			IntPtr native_sourceFunction = JNIEnv.NewString (sourceFunction);
			IntPtr native_eventParams = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (eventParams);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_sourceNamespace);
			__args [1] = new JValue (native_sourceClass);
			__args [2] = new JValue (native_sourceFunction);
			__args [3] = new JValue (native_eventParams);
			// Ownership of the returned map reference moves to the dictionary wrapper, as in
			// Finish.
			global::System.Collections.Generic.IDictionary<string, string>? __ret = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_start_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_sourceNamespace);
			JNIEnv.DeleteLocalRef (native_sourceClass);
			JNIEnv.DeleteLocalRef (native_sourceFunction);
			JNIEnv.DeleteLocalRef (native_eventParams);
			return __ret;
		}

		/// <summary>
		/// Member table for the Analytics interface; it is declared last, but static initialisation
		/// finishes before any member uses it. It supplies java_class_ref and the managed peer
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/services/Analytics", typeof (IAnalyticsInvoker));
	}

}
