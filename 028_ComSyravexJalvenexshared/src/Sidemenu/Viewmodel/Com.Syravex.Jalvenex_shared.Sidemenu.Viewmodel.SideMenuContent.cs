using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent", DoNotGenerateAcw=true)]
	public sealed class SideMenuContent : global::Java.Lang.Object {

		/// <summary>
		/// One peer-members table per class. It binds this managed type to the Java class by its
		/// JNI name and caches the method IDs looked up by the "name.signature" keys used below, so
		/// each Java method is resolved once per class rather than on every call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent", typeof (SideMenuContent));
		/// <summary>
		/// Reads the Java class handle from _members on each access instead of storing a separate
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1065:AvoidExplicitTypeChecksWithTypeOf", Justification = "Recommended dispose pattern compatible with generator.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime already has a Java object and needs a managed wrapper for it, as
		/// GetObject does in Copy and in SideMenuState. The transfer value says whether this
		/// wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		internal SideMenuContent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/constructor[@name='SideMenuContent' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SideMenuContent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means a Java object was already attached during base
			// construction. The early return stops a second Java object from being created for the
			// same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// These three steps must run in this order with the same signature string.
			// StartCreateInstance obtains the Java object for this runtime type. SetHandle makes
			// its local reference this wrapper's handle. FinishCreateInstance then runs the
			// no-argument Java constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/constructor[@name='SideMenuContent' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe SideMenuContent (string? userInitials, string? username, string? workgroupName, string? privacyPolicy, string? appBuildVersion, string? copyright, string? allRightsReserved) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The early return comes before any Java strings are allocated, so that path has
			// nothing to release.
			if (Handle != IntPtr.Zero)
				return;

			// Each argument becomes a Java string local reference. These are temporaries owned by
			// this constructor, and the finally block releases them whether construction succeeds
			// or throws.
			IntPtr native_userInitials = JNIEnv.NewString (userInitials);
			IntPtr native_username = JNIEnv.NewString (username);
			IntPtr native_workgroupName = JNIEnv.NewString (workgroupName);
			IntPtr native_privacyPolicy = JNIEnv.NewString (privacyPolicy);
			IntPtr native_appBuildVersion = JNIEnv.NewString (appBuildVersion);
			IntPtr native_copyright = JNIEnv.NewString (copyright);
			IntPtr native_allRightsReserved = JNIEnv.NewString (allRightsReserved);
			try {
				// Slot order must follow the Java signature. All seven parameters are String, so
				// swapping two slots still compiles and runs; swapping slots 1 and 2, for example,
				// would store the username as the workgroup name.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_userInitials);
				__args [1] = new JniArgumentValue (native_username);
				__args [2] = new JniArgumentValue (native_workgroupName);
				__args [3] = new JniArgumentValue (native_privacyPolicy);
				__args [4] = new JniArgumentValue (native_appBuildVersion);
				__args [5] = new JniArgumentValue (native_copyright);
				__args [6] = new JniArgumentValue (native_allRightsReserved);
				// This signature text must match, character for character, the one passed to
				// FinishCreateInstance and the one in the Register attribute above. A mismatch
				// only shows up at run time, when the constructor lookup fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the seven local references frees JNI local-table slots, which matters
				// when many objects are built in one native frame. The Java object got the strings
				// during the constructor call, so dropping these references does not clear the
				// values it kept.
				JNIEnv.DeleteLocalRef (native_userInitials);
				JNIEnv.DeleteLocalRef (native_username);
				JNIEnv.DeleteLocalRef (native_workgroupName);
				JNIEnv.DeleteLocalRef (native_privacyPolicy);
				JNIEnv.DeleteLocalRef (native_appBuildVersion);
				JNIEnv.DeleteLocalRef (native_copyright);
				JNIEnv.DeleteLocalRef (native_allRightsReserved);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getAllRightsReserved' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAllRightsReserved", "()Ljava/lang/String;", "")]
		public unsafe string? AllRightsReserved {
			get {
				// The key picks the Java method by name and signature. Non-virtual dispatch calls
				// exactly this class's getAllRightsReserved, and since the managed class is
				// sealed, there is no managed override it could skip.
				const string __id = "getAllRightsReserved.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the returned Java reference after
					// copying it. A null Java result comes back as null, which is why the property
					// type is string?.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getAppBuildVersion' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getAppBuildVersion", "()Ljava/lang/String;", "")]
		public unsafe string? AppBuildVersion {
			get {
				// Nothing is cached on the managed side: each read makes a fresh JNI call and
				// builds a new managed string, so reading a property repeatedly in a loop costs
				// one cross-runtime call per read.
				const string __id = "getAppBuildVersion.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getCopyright' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getCopyright", "()Ljava/lang/String;", "")]
		public unsafe string? Copyright {
			get {
				// Every getter's key repeats the name and signature from its Register attribute. A
				// typo in either compiles but fails at the first read, when the method lookup
				// finds nothing.
				const string __id = "getCopyright.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getPrivacyPolicy' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPrivacyPolicy", "()Ljava/lang/String;", "")]
		public unsafe string? PrivacyPolicy {
			get {
				// Same pattern as the getters above; only the Java method name in the key differs.
				const string __id = "getPrivacyPolicy.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getUserInitials' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUserInitials", "()Ljava/lang/String;", "")]
		public unsafe string? UserInitials {
			get {
				// Same read path as the other getters: one JNI call, then the returned local
				// reference is released.
				const string __id = "getUserInitials.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getUsername' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getUsername", "()Ljava/lang/String;", "")]
		public unsafe string? Username {
			get {
				// Same read path; a null Java string comes back as null.
				const string __id = "getUsername.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='getWorkgroupName' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getWorkgroupName", "()Ljava/lang/String;", "")]
		public unsafe string? WorkgroupName {
			get {
				// Same read path as the other six getters.
				const string __id = "getWorkgroupName.()Ljava/lang/String;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Calls the Java component1 method. Which of the seven strings it returns is decided
			// by the Java class, not by this wrapper, so callers who need a particular value can
			// use the named properties instead of relying on position.
			const string __id = "component1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// Components 2 to 7 differ from Component1 only in the numbered Java method named in
			// the key. Each makes one JNI call and releases the returned reference through
			// GetString.
			const string __id = "component2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component3' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component4' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
		public unsafe string? Component4 ()
		{
			const string __id = "component4.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component5' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component5", "()Ljava/lang/String;", "")]
		public unsafe string? Component5 ()
		{
			const string __id = "component5.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component6' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component6", "()Ljava/lang/String;", "")]
		public unsafe string? Component6 ()
		{
			const string __id = "component6.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='component7' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string? Component7 ()
		{
			const string __id = "component7.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.sidemenu.viewmodel']/class[@name='SideMenuContent']/method[@name='copy' and count(parameter)=7 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;", "")]
		public unsafe global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent Copy (string? userInitials, string? username, string? workgroupName, string? privacyPolicy, string? appBuildVersion, string? copyright, string? allRightsReserved)
		{
			// Allocates the same seven temporary Java strings as the seven-argument constructor
			// and releases them in finally. Every value is passed explicitly, so a caller who
			// wants to change one field must still pass the current values of the other six, for
			// example from the getters.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/syravex/jalvenex_shared/sidemenu/viewmodel/SideMenuContent;";
			IntPtr native_userInitials = JNIEnv.NewString (userInitials);
			IntPtr native_username = JNIEnv.NewString (username);
			IntPtr native_workgroupName = JNIEnv.NewString (workgroupName);
			IntPtr native_privacyPolicy = JNIEnv.NewString (privacyPolicy);
			IntPtr native_appBuildVersion = JNIEnv.NewString (appBuildVersion);
			IntPtr native_copyright = JNIEnv.NewString (copyright);
			IntPtr native_allRightsReserved = JNIEnv.NewString (allRightsReserved);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_userInitials);
				__args [1] = new JniArgumentValue (native_username);
				__args [2] = new JniArgumentValue (native_workgroupName);
				__args [3] = new JniArgumentValue (native_privacyPolicy);
				__args [4] = new JniArgumentValue (native_appBuildVersion);
				__args [5] = new JniArgumentValue (native_copyright);
				__args [6] = new JniArgumentValue (native_allRightsReserved);
				// The Java copy method runs on this object. GetObject then wraps the returned
				// local reference and takes ownership of it, and the ! asserts that the result is
				// not null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Sidemenu.Viewmodel.SideMenuContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_userInitials);
				JNIEnv.DeleteLocalRef (native_username);
				JNIEnv.DeleteLocalRef (native_workgroupName);
				JNIEnv.DeleteLocalRef (native_privacyPolicy);
				JNIEnv.DeleteLocalRef (native_appBuildVersion);
				JNIEnv.DeleteLocalRef (native_copyright);
				JNIEnv.DeleteLocalRef (native_allRightsReserved);
			}
		}
	}
}
