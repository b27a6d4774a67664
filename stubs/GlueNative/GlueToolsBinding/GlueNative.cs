// Stand-in for the binding of the glue tools Kotlin library's `object GlueNative`: the hooks
// 021_Glue registers (view-model factory function, on-cleared callback). Its Java side is
// JavaSide/GlueNativeJavaSide.cs.
using System;
using Android.Runtime;
using Java.Interop;

namespace GlueToolsBinding {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.gluetools']/class[@name='GlueNative']"
	[global::Android.Runtime.Register ("com/gluetools/GlueNative", DoNotGenerateAcw=true)]
	public sealed class GlueNative : global::Java.Lang.Object {
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal GlueNative (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/gluetools/GlueNative", typeof (global::GlueToolsBinding.GlueNative));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.gluetools']/class[@name='GlueNative']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::GlueToolsBinding.GlueNative Instance {
			get {
				const string __id = "INSTANCE.Lcom/gluetools/GlueNative;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::GlueToolsBinding.GlueNative> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Write-only: 021_Glue only sets it (the Kotlin getter is left out).
		public unsafe global::Kotlin.Jvm.Functions.IFunction1? GlueViewModelOnClearedCallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.gluetools']/class[@name='GlueNative']/method[@name='setGlueViewModelOnClearedCallback' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function1&lt;? super androidx.lifecycle.ViewModel, kotlin.Unit&gt;']]"
			[global::Android.Runtime.Register ("setGlueViewModelOnClearedCallback", "(Lkotlin/jvm/functions/Function1;)V", "")]
			set {
				const string __id = "setGlueViewModelOnClearedCallback.(Lkotlin/jvm/functions/Function1;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.gluetools']/class[@name='GlueNative']/method[@name='registerGlueViewModelFactoryFunction' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2&lt;? super java.lang.Class&lt;?&gt;, ? super androidx.lifecycle.SavedStateHandle, ? extends androidx.lifecycle.ViewModel&gt;']]"
		[global::Android.Runtime.Register ("registerGlueViewModelFactoryFunction", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void RegisterGlueViewModelFactoryFunction (global::Kotlin.Jvm.Functions.IFunction2 factoryFunction)
		{
			const string __id = "registerGlueViewModelFactoryFunction.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((factoryFunction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) factoryFunction).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (factoryFunction);
			}
		}
	}
}
