/*
 * Wraps a Java implementation of the workgroup list manager. It is built from a user repository, a
 * feature-access service and a user session, and exposes a cached user that can be read and
 * replaced. The constructor passes the three dependencies' existing Java handles to the Java
 * constructor. The property's getter and setter each call the matching Java accessor
 * non-virtually. The cached user itself lives in the Java object, so every read and write crosses
 * into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Workgroup.Domain {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='WorkgroupListManagerImpl']"
	[global::Android.Runtime.Register ("com/syravex/jalvenex_shared/workgroup/domain/WorkgroupListManagerImpl", DoNotGenerateAcw=true)]
	public sealed class WorkgroupListManagerImpl : global::Java.Lang.Object, global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.IWorkgroupListManager {

		/// <summary>
		/// Per-class table that binds this type to its Java class and caches method IDs by their
		/// "name.signature" keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/jalvenex_shared/workgroup/domain/WorkgroupListManagerImpl", typeof (WorkgroupListManagerImpl));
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
		/// Wraps an existing Java manager object when the runtime hands one back; the transfer
		/// value decides ownership of the reference.
		/// </summary>
		internal WorkgroupListManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='WorkgroupListManagerImpl']/constructor[@name='WorkgroupListManagerImpl' and count(parameter)=3 and parameter[1][@type='com.syravex.jalvenex_shared.workgroup.services.UserRepository'] and parameter[2][@type='com.syravex.jalvenex_shared.maintabs.services.FeatureAccessService'] and parameter[3][@type='com.syravex.jalvenex_shared.auth.domain.UserSession']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/syravex/jalvenex_shared/workgroup/services/UserRepository;Lcom/syravex/jalvenex_shared/maintabs/services/FeatureAccessService;Lcom/syravex/jalvenex_shared/auth/domain/UserSession;)V", "")]
		public unsafe WorkgroupListManagerImpl (global::Com.Syravex.Jalvenex_shared.Workgroup.Services.IUserRepository userRepository, global::Com.Syravex.Jalvenex_shared.Maintabs.Services.IFeatureAccessService featureAccessService, global::Com.Syravex.Jalvenex_shared.Auth.Domain.IUserSession userSession) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if base construction already attached a Java object, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each dependency is cast to Java.Lang.Object to reach its handle, so an
				// implementation of the interface that does not derive from Java.Lang.Object
				// throws InvalidCastException here. A null dependency is passed as Java null even
				// though the parameters are not declared nullable.
				__args [0] = new JniArgumentValue ((userRepository == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userRepository).Handle);
				__args [1] = new JniArgumentValue ((featureAccessService == null) ? IntPtr.Zero : ((global::Java.Lang.Object) featureAccessService).Handle);
				__args [2] = new JniArgumentValue ((userSession == null) ? IntPtr.Zero : ((global::Java.Lang.Object) userSession).Handle);
				// StartCreateInstance, SetHandle and FinishCreateInstance must run in that order
				// with the same signature string. This attaches the new Java object to this
				// wrapper and then runs its three-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravex/jalvenex_shared/workgroup/services/UserRepository;Lcom/syravex/jalvenex_shared/maintabs/services/FeatureAccessService;Lcom/syravex/jalvenex_shared/auth/domain/UserSession;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravex/jalvenex_shared/workgroup/services/UserRepository;Lcom/syravex/jalvenex_shared/maintabs/services/FeatureAccessService;Lcom/syravex/jalvenex_shared/auth/domain/UserSession;)V", this, __args);
			} finally {
				// Keeps all three dependency wrappers reachable until the Java constructor has
				// returned, so none can be finalized while Java is still using the borrowed
				// handles.
				global::System.GC.KeepAlive (userRepository);
				global::System.GC.KeepAlive (featureAccessService);
				global::System.GC.KeepAlive (userSession);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.jalvenex_shared.workgroup.domain']/class[@name='WorkgroupListManagerImpl']/method[@name='getCachedUser' and count(parameter)=0]"
		public unsafe global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User? CachedUser {
			// Returns a managed User for the Java result, or null when the Java getter returns
			// null.
			[Register ("getCachedUser", "()Lcom/syravex/jalvenex_shared/workgroup/domain/User;", "")] get {
				const string __id = "getCachedUser.()Lcom/syravex/jalvenex_shared/workgroup/domain/User;";
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Syravex.Jalvenex_shared.Workgroup.Domain.User> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// A null value is passed as Java null. KeepAlive in the finally block keeps the
			// managed wrapper alive until the setter call has returned, because only its handle
			// was passed.
			[Register ("setCachedUser", "(Lcom/syravex/jalvenex_shared/workgroup/domain/User;)V", "")] set {
				const string __id = "setCachedUser.(Lcom/syravex/jalvenex_shared/workgroup/domain/User;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}
	}
}
