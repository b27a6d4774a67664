/*
 * Wraps a Java-side User object so .NET code on Android can create one, read and write its fields,
 * and copy it, with every operation crossing the JNI boundary. The static _members table resolves
 * each Java method by a "name.signature" key, and every constructor, property accessor and method
 * calls through it non-virtually on the bound Java instance. No field values are stored on the
 * managed side, so each read asks the Java object again. Strings and the workgroup list are turned
 * into temporary JNI local references before each call and released afterwards in finally blocks.
 * The nested Companion class only wraps an existing Java User$Companion reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Workgroup.Domain {
	/// <summary>
	/// <para>User model</para>
	/// </summary>
	/// <java-name>
	/// com/syravex/jalvenex_shared/workgroup/domain/User
	/// </java-name>
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/workgroup/domain/User", DoNotGenerateAcw=true)]
	public sealed class User : global::Java.Lang.Object {
		/// <summary>
		/// Gives the raw JNI class handle for the Java User class, taken from the same peer-members
		/// table that the instance calls use.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// <para>The constructor instantiates a new User object</para>
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HAA0603", Justification = "Programmer knows what they are doing")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060", Justification = "Programmer knows what they are doing")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "SYSLIB1096:Convert to \'GeneratedComInterface\'", Justification = "Required to continue working with \'Register\' attribute")]
		[global::Android.Runtime.Register (".ctor", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;JJFLjava/util/List;)V", "")]
		public unsafe User (long id, string username, string displayName, string email, long status, long currentGroupId, float utcOffset, global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup> workgroups) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature lists the parameters in order: long, three Strings, two longs,
			// float and List, returning void. The __args slots below must follow exactly this
			// order and these types.
			const string __id = "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;JJFLjava/util/List;)V";
			// If the base constructor has already bound this wrapper to a Java object, no second
			// Java User is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Each managed string becomes a JNI local reference here. These references stay valid
			// only until the finally block deletes them.
			IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
			IntPtr native_displayName = global::Android.Runtime.JNIEnv.NewString (displayName);
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			// The managed workgroup list is converted to a Java List local reference so it can be
			// passed as the last constructor argument.
			IntPtr native_workgroups = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup>.ToLocalJniHandle (workgroups);
			try {
				// Eight stack-allocated argument slots, one for each parameter in the signature.
				// Slot i must hold the type of parameter i, for example slot 6 is the float from
				// 'F' and slot 7 is the List from 'Ljava/util/List;'.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_username);
				__args [2] = new JniArgumentValue (native_displayName);
				__args [3] = new JniArgumentValue (native_email);
				__args [4] = new JniArgumentValue (status);
				__args [5] = new JniArgumentValue (currentGroupId);
				__args [6] = new JniArgumentValue (utcOffset);
				__args [7] = new JniArgumentValue (native_workgroups);
				// Starts creating the Java instance for this managed type and returns a local
				// reference to it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Binds the new Java object to this wrapper before the creation finishes.
				// TransferLocalRef hands the local reference over to the wrapper, so it is not
				// deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java construction with the same signature and arguments, so the
				// Java fields receive the eight values.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The temporary local references are deleted even when construction throws. The
				// Java object holds its own references to anything it kept, so these handles are
				// no longer needed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_workgroups);
				// Keeps the managed workgroups list reachable until the native call and the
				// cleanup above have finished.
				GC.KeepAlive (workgroups);
			}
		}

		/// <summary>
		/// Per-class cache of JNI lookups for the Java User class. Every property and method in
		/// this type resolves its Java method through this object by its "name.signature" string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/workgroup/domain/User", typeof (global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the shared lookup table to the Java.Lang.Object base so that the base works
			// against User's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold members point at User itself. This makes the base class treat User as
			// the type whose Java methods are being called.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type paired with the Java class in _members, which is User.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java User reference that already exists. The transfer value tells the wrapper
		/// whether to take over the reference or leave it with the caller.
		/// </summary>
		internal User (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para>getCurrentGroupId Returns a Long, You can get the field comes from the object. DATA OBJECT</para>
		/// </summary>
		/// <java-name>
		/// getCurrentGroupId
		/// </java-name>
		public unsafe long CurrentGroupId {
			[global::Android.Runtime.Register ("getCurrentGroupId", "()J", "")] get {
				// Each read calls the Java getter through JNI, and no value is cached. Two reads
				// with a set in between can return different values.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getCurrentGroupId.()J", this, null);
			}
			// Passes the new long in a single argument slot, matching the "(J)V" signature.
			[global::Android.Runtime.Register ("setCurrentGroupId", "(J)V", "")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setCurrentGroupId.(J)V", this, __args);
			}
		}
		/// <summary>
		/// <para>getDisplayName Returns a String, The displayName of the user. used to display the user to the player DATA OBJECT</para>
		/// </summary>
		/// <java-name>
		/// getDisplayName
		/// </java-name>
		public unsafe string DisplayName {
			[global::Android.Runtime.Register ("getDisplayName", "()Ljava/lang/String;", "")] get {
				const string __id = "getDisplayName.()Ljava/lang/String;";
				try {
					// The Java getter returns a local reference to a java.lang.String.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the Java string into a .NET string. TransferLocalRef also frees the
					// local reference, so no cleanup is needed in the finally block.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDisplayName", "(Ljava/lang/String;)V", "")] set {
				const string __id = "setDisplayName.(Ljava/lang/String;)V";
				// The new value is copied into a temporary Java string that exists only for the
				// length of this setter call.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted whether or not the Java setter throws, so repeated sets do not pile
					// up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// <para>getEmail Returns a String, The email of the user DATA OBJECT</para>
		/// </summary>
		/// <java-name>
		/// getEmail
		/// </java-name>
		public unsafe string Email {
			[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "")] get {
				const string __id = "getEmail.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same steps as DisplayName: the Java getter is called and its string
					// reference is converted and freed in one step.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)V", "")] set {
				const string __id = "setEmail.(Ljava/lang/String;)V";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// <para>getId Returns a Long, You can get the field comes from the object. ID of the user</para>
		/// </summary>
		/// <java-name>
		/// getId
		/// </java-name>
		public unsafe long Id {
			[global::Android.Runtime.Register ("getId", "()J", "")] get {
				// A long read through the "()J" getter. Writes go through setId, so the Java
				// object remains the only copy of the value.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getId.()J", this, null);
			}
			[global::Android.Runtime.Register ("setId", "(J)V", "")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setId.(J)V", this, __args);
			}
		}
		/// <java-name>
		/// getStatus
		/// </java-name>
		public unsafe long Status {
			[global::Android.Runtime.Register ("getStatus", "()J", "")] get {
				// A plain long from Java. Nothing here limits which values are allowed.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getStatus.()J", this, null);
			}
			[global::Android.Runtime.Register ("setStatus", "(J)V", "")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setStatus.(J)V", this, __args);
			}
		}
		/// <summary>
		/// <para>getUsername Returns a String, The username of the user DATA OBJECT</para>
		/// </summary>
		/// <java-name>
		/// getUsername
		/// </java-name>
		public unsafe string Username {
			[global::Android.Runtime.Register ("getUsername", "()Ljava/lang/String;", "")] get {
				const string __id = "getUsername.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same conversion as the other string getters, with ownership of the local
					// reference handed to GetString.
					return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setUsername", "(Ljava/lang/String;)V", "")] set {
				const string __id = "setUsername.(Ljava/lang/String;)V";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// <para>getUtcOffset Returns a Float, You can get the field comes from the object. DATA OBJECT</para>
		/// </summary>
		/// <java-name>
		/// getUtcOffset
		/// </java-name>
		public unsafe float UtcOffset {
			[global::Android.Runtime.Register ("getUtcOffset", "()F", "")] get {
				// Read as a 32-bit float through the "()F" signature. The setter passes a float
				// slot, to match "(F)V".
				return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getUtcOffset.()F", this, null);
			}
			[global::Android.Runtime.Register ("setUtcOffset", "(F)V", "")] set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setUtcOffset.(F)V", this, __args);
			}
		}
		/// <summary>
		/// Each get crosses JNI and builds a fresh IList wrapper around the Java list that is
		/// returned.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup> Workgroups {
			[global::Android.Runtime.Register ("getWorkgroups", "()Ljava/util/List;", "")]
			get {
				const string __id = "getWorkgroups.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List reference as an IList of Workgroup.
					// TransferLocalRef makes the wrapper take over the local reference.
					return global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setWorkgroups", "(Ljava/util/List;)V", "")]
			set {
				const string __id = "setWorkgroups.(Ljava/util/List;)V";
				// The managed list is turned into a Java List local reference before the setter
				// runs.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the caller's list object reachable until after the Java setter has
					// returned and the reference has been deleted.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()J", "")]
		public unsafe long Component1 ()
		{
			const string __id = "component1.()J";
			// The return types of the component methods follow the constructor parameter order.
			// Component1 returns a long, like the first argument.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			// Components 2 to 4 return Java strings. They are converted and freed in the same way
			// as the string property getters.
			const string __id = "component2.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()J", "")]
		public unsafe long Component5 ()
		{
			const string __id = "component5.()J";
			// Components 5 and 6 are longs, in the same positions as the fifth and sixth
			// constructor parameters.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()J", "")]
		public unsafe long Component6 ()
		{
			const string __id = "component6.()J";
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()F", "")]
		public unsafe float Component7 ()
		{
			const string __id = "component7.()F";
			// A float, matching the seventh constructor parameter.
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='component8' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component8", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup> Component8 ()
		{
			// Returns the Java list wrapped as an IList of Workgroup, matching the eighth
			// constructor parameter.
			const string __id = "component8.()Ljava/util/List;";
			try {
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup>.FromJniHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='User']/method[@name='copy' and count(parameter)=8 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long'] and parameter[6][@type='long'] and parameter[7][@type='float'] and parameter[8][@type='java.util.List']]"
		[global::Android.Runtime.Register ("copy", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;JJFLjava/util/List;)Lcom/syravex/jalvenex_shared/workgroup/domain/User;", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HAA0603", Justification = "Programmer knows what they are doing")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060", Justification = "Programmer knows what they are doing")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Interoperability", "SYSLIB1096:Convert to \'GeneratedComInterface\'", Justification = "Required to continue working with \'Register\' attribute")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User Copy (long id, string username, string displayName, string email, long status, long currentGroupId, float utcOffset, global::System.Collections.Generic.IList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup> workgroups)
		{
			// Calls the Java copy method with all eight values and gets back a User. The arguments
			// are prepared and released the same way the constructor does it. To change only the
			// email, read the other seven values from the properties and pass them through
			// unchanged.
			const string __id = "copy.(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;JJFLjava/util/List;)Lcom/syravex/jalvenex_shared/workgroup/domain/User;";
			IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
			IntPtr native_displayName = global::Android.Runtime.JNIEnv.NewString (displayName);
			IntPtr native_email = global::Android.Runtime.JNIEnv.NewString (email);
			IntPtr native_workgroups = global::Android.Runtime.JavaList<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.Workgroup>.ToLocalJniHandle (workgroups);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (native_username);
				__args [2] = new JniArgumentValue (native_displayName);
				__args [3] = new JniArgumentValue (native_email);
				__args [4] = new JniArgumentValue (status);
				__args [5] = new JniArgumentValue (currentGroupId);
				__args [6] = new JniArgumentValue (utcOffset);
				__args [7] = new JniArgumentValue (native_workgroups);
				// The Java copy call returns a local reference to a User object, which is separate
				// from the constructor path.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference in a managed User and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User> (__r.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_email);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_workgroups);
				// Keeps the workgroups argument reachable until the call and the cleanup are
				// complete.
				GC.KeepAlive (workgroups);
			}
		}

		/// <summary>
		/// Wraps the Java User$Companion class. It has only an internal constructor that takes an
		/// existing reference, so managed code cannot create a new Java companion object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "HAA0302", Justification = "Unbox is used for conversion per implementation")]
		[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/workgroup/domain/User$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// A separate lookup cache for the companion's own Java class, kept apart from User's
			/// _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/workgroup/domain/User$Companion", typeof (global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User.Companion));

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
			/// Used to wrap a companion reference obtained from Java, with the same ownership rule
			/// as User's internal constructor.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}

	}
}
