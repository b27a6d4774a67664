#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace JalvenexAndroidBinding
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		public Resource()
		{
		}
	}

	[global::Android.Runtime.Register ("com/syravex/dakshaandroid/LegacyViewProvider", DoNotGenerateAcw=true)]
	internal class ILegacyViewProviderInvoker : global::Java.Lang.Object, global::JalvenexAndroidBinding.ILegacyViewProvider {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::JalvenexAndroidBinding.ILegacyViewProvider? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.syravex.dakshaandroid.LegacyViewProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILegacyViewProviderInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getMainTabsInteractor;

		static Delegate GetGetMainTabsInteractorHandler ()
		{
			if (cb_getMainTabsInteractor == null)
				cb_getMainTabsInteractor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMainTabsInteractor);
			return cb_getMainTabsInteractor;
		}

		static IntPtr n_GetMainTabsInteractor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MainTabsInteractor);
		}

		static Delegate? cb_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_;

		static Delegate GetSetMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_Handler ()
		{
			if (cb_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_ == null)
				cb_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_);
			return cb_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_;
		}

		static void n_SetMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractor> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.MainTabsInteractor = value;
		}

		IntPtr id_getMainTabsInteractor;
		IntPtr id_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_;
		public unsafe global::Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractor? MainTabsInteractor {
			get {
				if (id_getMainTabsInteractor == IntPtr.Zero)
					id_getMainTabsInteractor = JNIEnv.GetMethodID (class_ref, "getMainTabsInteractor", "()Lcom/syravex/dakshaandroid/tabs/MainTabsInteractor;");
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Dakshaandroid.Tabs.IMainTabsInteractor> (JNIEnv.CallObjectMethod (Handle, id_getMainTabsInteractor), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_ == IntPtr.Zero)
					id_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_ = JNIEnv.GetMethodID (class_ref, "setMainTabsInteractor", "(Lcom/syravex/dakshaandroid/tabs/MainTabsInteractor;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setMainTabsInteractor_Lcom_syravex_dakshaandroid_tabs_MainTabsInteractor_, __args);
			}
		}

		static Delegate? cb_constructCasesContainer;

		static Delegate GetConstructCasesContainerHandler ()
		{
			if (cb_constructCasesContainer == null)
				cb_constructCasesContainer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConstructCasesContainer);
			return cb_constructCasesContainer;
		}

		static IntPtr n_ConstructCasesContainer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConstructCasesContainer ());
		}

		IntPtr id_constructCasesContainer;
		public unsafe global::AndroidX.Fragment.App.Fragment? ConstructCasesContainer ()
		{
			if (id_constructCasesContainer == IntPtr.Zero)
				id_constructCasesContainer = JNIEnv.GetMethodID (class_ref, "constructCasesContainer", "()Landroidx/fragment/app/Fragment;");
			return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (JNIEnv.CallObjectMethod (Handle, id_constructCasesContainer), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_constructCommentStreamContainer;

		static Delegate GetConstructCommentStreamContainerHandler ()
		{
			if (cb_constructCommentStreamContainer == null)
				cb_constructCommentStreamContainer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConstructCommentStreamContainer);
			return cb_constructCommentStreamContainer;
		}

		static IntPtr n_ConstructCommentStreamContainer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConstructCommentStreamContainer ());
		}

		IntPtr id_constructCommentStreamContainer;
		public unsafe global::AndroidX.Fragment.App.Fragment? ConstructCommentStreamContainer ()
		{
			if (id_constructCommentStreamContainer == IntPtr.Zero)
				id_constructCommentStreamContainer = JNIEnv.GetMethodID (class_ref, "constructCommentStreamContainer", "()Landroidx/fragment/app/Fragment;");
			return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.Fragment> (JNIEnv.CallObjectMethod (Handle, id_constructCommentStreamContainer), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_fragmentLifecycleCallbacks_Landroid_content_Context_;

		static Delegate GetFragmentLifecycleCallbacks_Landroid_content_Context_Handler ()
		{
			if (cb_fragmentLifecycleCallbacks_Landroid_content_Context_ == null)
				cb_fragmentLifecycleCallbacks_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FragmentLifecycleCallbacks_Landroid_content_Context_);
			return cb_fragmentLifecycleCallbacks_Landroid_content_Context_;
		}

		static IntPtr n_FragmentLifecycleCallbacks_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FragmentLifecycleCallbacks (context));
		}

		IntPtr id_fragmentLifecycleCallbacks_Landroid_content_Context_;
		public unsafe global::AndroidX.Fragment.App.FragmentManager.FragmentLifecycleCallbacks? FragmentLifecycleCallbacks (global::Android.Content.Context? context)
		{
			if (id_fragmentLifecycleCallbacks_Landroid_content_Context_ == IntPtr.Zero)
				id_fragmentLifecycleCallbacks_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "fragmentLifecycleCallbacks", "(Landroid/content/Context;)Landroidx/fragment/app/FragmentManager$FragmentLifecycleCallbacks;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentManager.FragmentLifecycleCallbacks> (JNIEnv.CallObjectMethod (Handle, id_fragmentLifecycleCallbacks_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_onModuleSelected_I;

		static Delegate GetOnModuleSelected_IHandler ()
		{
			if (cb_onModuleSelected_I == null)
				cb_onModuleSelected_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnModuleSelected_I);
			return cb_onModuleSelected_I;
		}

		static void n_OnModuleSelected_I (IntPtr jnienv, IntPtr native__this, int module)
		{
			var __this = global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnModuleSelected (module);
		}

		IntPtr id_onModuleSelected_I;
		public unsafe void OnModuleSelected (int module)
		{
			if (id_onModuleSelected_I == IntPtr.Zero)
				id_onModuleSelected_I = JNIEnv.GetMethodID (class_ref, "onModuleSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (module);
			JNIEnv.CallVoidMethod (Handle, id_onModuleSelected_I, __args);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/LegacyViewProvider", typeof (global::JalvenexAndroidBinding.ILegacyViewProviderInvoker));
	}

	[global::Android.Runtime.Register ("com/syravex/dakshaandroid/MainActivity", DoNotGenerateAcw=true)]
	public class MainActivity : global::AndroidX.AppCompat.App.AppCompatActivity {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MainActivity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/MainActivity", typeof (global::JalvenexAndroidBinding.MainActivity));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='MainActivity']/constructor[@name='MainActivity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MainActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	[global::Android.Runtime.Register ("com/syravex/dakshaandroid/MainApplication", DoNotGenerateAcw=true)]
	public class MainApplication : global::Android.App.Application {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MainApplication (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/MainApplication", typeof (global::JalvenexAndroidBinding.MainApplication));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='MainApplication']/constructor[@name='MainApplication' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MainApplication () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			this.SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	[global::Android.Runtime.Register ("com/syravex/dakshaandroid/SetupKt", DoNotGenerateAcw=true)]
	public sealed class SetupKt : global::Java.Lang.Object {
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal SetupKt (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/SetupKt", typeof (global::JalvenexAndroidBinding.SetupKt));

		public static unsafe global::JalvenexAndroidBinding.ILegacyViewProvider? LegacyViewProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='SetupKt']/method[@name='getLegacyViewProvider' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLegacyViewProvider", "()Lcom/syravex/dakshaandroid/LegacyViewProvider;", "")]
			get {
				const string __id = "getLegacyViewProvider.()Lcom/syravex/dakshaandroid/LegacyViewProvider;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::JalvenexAndroidBinding.ILegacyViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='SetupKt']/method[@name='setLegacyViewProvider' and count(parameter)=1 and parameter[1][@type='com.syravex.dakshaandroid.LegacyViewProvider']]"
			[global::Android.Runtime.Register ("setLegacyViewProvider", "(Lcom/syravex/dakshaandroid/LegacyViewProvider;)V", "")]
			set {
				const string __id = "setLegacyViewProvider.(Lcom/syravex/dakshaandroid/LegacyViewProvider;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='SetupKt']/method[@name='registerLegacyViewProvider' and count(parameter)=1 and parameter[1][@type='com.syravex.dakshaandroid.LegacyViewProvider']]"
		[global::Android.Runtime.Register ("registerLegacyViewProvider", "(Lcom/syravex/dakshaandroid/LegacyViewProvider;)V", "")]
		public static unsafe void RegisterLegacyViewProvider (global::JalvenexAndroidBinding.ILegacyViewProvider? provider)
		{
			const string __id = "registerLegacyViewProvider.(Lcom/syravex/dakshaandroid/LegacyViewProvider;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (provider);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syravex.dakshaandroid']/class[@name='SetupKt']/method[@name='secureStorageImplementation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("secureStorageImplementation", "()Lcom/syravex/dakshaandroid/services/SecureStorageImpl;", "")]
		public static unsafe global::Com.Syravex.Dakshaandroid.Services.SecureStorageImpl? SecureStorageImplementation ()
		{
			const string __id = "secureStorageImplementation.()Lcom/syravex/dakshaandroid/services/SecureStorageImpl;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syravex.Dakshaandroid.Services.SecureStorageImpl> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
#pragma warning restore 1591
