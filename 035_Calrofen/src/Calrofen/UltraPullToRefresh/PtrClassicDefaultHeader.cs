/*
 * Wraps a Java FrameLayout header view that implements the pull-to-refresh UI handler interface,
 * so C# code can create it and drive it through JNI. Each constructor asks the runtime to build
 * the Java object for a given signature. It binds the resulting handle to this wrapper before the
 * Java constructor body runs. Each public method packs its arguments into a stack array and calls
 * the Java method named by a "name.signature" id. Calls in the other direction go through a static
 * handler getter per method, which caches a delegate to a static n_ callback. That callback turns
 * raw handles back into managed objects and calls the virtual C# method, so overrides run when
 * Java calls them. All of this shares the single static _members table declared at the end.
 */
using System;
using Android.Runtime;

namespace Calrofen.UltraPullToRefresh {

	// Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']"
	[global::Android.Runtime.Register ("in/srain/cube/views/ptr/PtrClassicDefaultHeader", DoNotGenerateAcw=true)]
	public class PtrClassicDefaultHeader : global::Android.Widget.FrameLayout, global::Calrofen.UltraPullToRefresh.IPtrUIHandler {
		/// <summary>
		/// Returns the JNI class handle held by _members, so other code can reach the Java class
		/// without needing an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base classes this type's member table, so members are resolved against this
		/// Java class rather than against FrameLayout's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class handle and managed type for this
		/// level of the hierarchy, both read from the same _members table so they cannot disagree.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type here is the one _members was built with, which is this class, not
		/// GetType() of a subclass instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper; transfer says
		/// whether this wrapper takes over the given reference. The body is empty because the base
		/// constructor stores the handle.
		/// </summary>
		protected PtrClassicDefaultHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The base is called with a zero handle, so no Java object exists yet. A nonzero Handle
		/// afterwards means a Java peer was already attached to this wrapper, and the early return
		/// keeps a second Java object from being created.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// One slot for the single reference argument; a null context is passed as a zero
			// handle, which Java receives as null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing GetType() rather than this class lets a C# subclass have its own registered
			// Java type allocated. The JNI signature picks which Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// The handle must be bound before FinishCreateInstance runs the Java constructor. If
			// that constructor calls overridable methods, they come back through the n_ callbacks,
			// and those need to find this wrapper. TransferLocalRef makes the wrapper take over
			// the local reference in __r.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			try {
			// This step runs the Java constructor body on the object allocated above; the
			// signature string must match the one passed to StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			// Keeps the context wrapper reachable until the Java constructor has finished with the
			// raw handle copied into __args; otherwise a collection could release it mid-call.
			global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same two-phase creation as the one-argument constructor; a null attrs becomes a Java
		/// null, just as a null context does.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			try {
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			global::System.GC.KeepAlive (context);
			// Both reference arguments are kept alive because both raw handles sit in __args
			// during the Java constructor.
			global::System.GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Same pattern with a third, primitive slot. defStyle is copied by value, so only context
		/// and attrs need KeepAlive.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe PtrClassicDefaultHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue (defStyle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			try {
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Holds the cached callback delegate for initViews; it is null until the runtime first
		/// asks for the handler.
		/// </summary>
		static Delegate cb_initViews_Landroid_util_AttributeSet_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on InitViews. The runtime calls it when binding Java's
		/// initViews to a C# subclass that overrides it. The delegate is built once and reused, and
		/// JNINativeWrapper.CreateDelegate wraps the callback so exceptions are dealt with before
		/// they cross back into Java.
		/// </summary>
		static Delegate GetInitViews_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_initViews_Landroid_util_AttributeSet_ == null)
				cb_initViews_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitViews_Landroid_util_AttributeSet_);
			return cb_initViews_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// Entry point when Java calls initViews on an object whose managed type overrides it. It
		/// resolves the wrapper for the incoming this handle and the attrs handle. DoNotTransfer
		/// leaves both references owned by the JNI call. It then dispatches virtually so the
		/// override runs.
		/// </summary>
		static void n_InitViews_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrs)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Util.IAttributeSet attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer);
			__this.InitViews (attrs);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='initViews' and count(parameter)=1 and parameter[1][@type='android.util.AttributeSet']]"
		[Register ("initViews", "(Landroid/util/AttributeSet;)V", "GetInitViews_Landroid_util_AttributeSet_Handler")]
		protected virtual unsafe void InitViews (global::Android.Util.IAttributeSet attrs)
		{
			// The id joins the Java method name and its JNI signature; _members uses it as the
			// lookup key, so it must match the Register attribute exactly.
			const string __id = "initViews.(Landroid/util/AttributeSet;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null attrs is passed as a zero handle, so the Java method sees null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			try {
				// When this object is a C# subclass, InvokeVirtualVoidMethod makes a non-virtual
				// Java call. A base call from an override therefore reaches the Java body instead
				// of looping back into the override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps attrs reachable until the Java call has returned, because only its raw
				// handle is in __args.
				global::System.GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Cached delegate for the position-change callback, created on first request.
		/// </summary>
		static Delegate cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate whose parameter list mirrors the Java signature: three
		/// handles, then a bool and an sbyte, then a handle.
		/// </summary>
		static Delegate GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
		{
			if (cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ == null)
				cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, sbyte, IntPtr>) n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_);
			return cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
		}

		/// <summary>
		/// Java byte is signed, so status arrives as sbyte. For example, a Java byte of -1 stays -1
		/// here, which a C# byte could not hold. Java boolean arrives as bool. The frame and
		/// indicator handles are resolved to their managed wrappers before the virtual call.
		/// </summary>
		static void n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame, bool isUnderTouch, sbyte status, IntPtr native_ptrIndicator)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_ptrIndicator, JniHandleOwnership.DoNotTransfer);
			__this.OnUIPositionChange (frame, isUnderTouch, status, ptrIndicator);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.srain.cube.views.ptr.indicator.PtrIndicator']]"
		[Register ("onUIPositionChange", "(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
		public virtual unsafe void OnUIPositionChange (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame, bool isUnderTouch, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator)
		{
			// The signature letters Z and B in the id mark the boolean and byte parameters,
			// between the two object types.
			const string __id = "onUIPositionChange.(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V";

			// Four slots in Java parameter order. isUnderTouch and status are copied by value, and
			// the two objects are passed as handles or zero for null.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (isUnderTouch);
			__args [2] = new global::Java.Interop.JniArgumentValue (status);
			__args [3] = new global::Java.Interop.JniArgumentValue ((ptrIndicator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrIndicator).Handle);
			try {
				// A C# subclass that overrides this and calls base reaches the Java implementation
				// through the non-virtual path described for InitViews.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the two reference arguments need KeepAlive; the bool and sbyte values are
				// already copied into __args.
				global::System.GC.KeepAlive (frame);
				global::System.GC.KeepAlive (ptrIndicator);
			}
		}

		/// <summary>
		/// Cached delegate for the refresh-begin callback.
		/// </summary>
		static Delegate cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request, then returned unchanged on later calls.
		/// </summary>
		static Delegate GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Resolves the wrapper and frame from raw handles and calls the virtual method, so an
		/// override sees managed objects.
		/// </summary>
		static void n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshBegin (frame);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshBegin", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshBegin (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// The lookup key for the Java method; the frame type in the signature is the Java
			// class of PtrFrameLayout.
			const string __id = "onUIRefreshBegin.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null frame is sent to Java as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame wrapper alive until the Java call has used its handle.
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for the refresh-complete callback.
		/// </summary>
		static Delegate cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request and reused after that.
		/// </summary>
		static Delegate GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Converts the incoming handles without taking ownership and forwards to the virtual
		/// OnUIRefreshComplete.
		/// </summary>
		static void n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshComplete (frame);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshComplete", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshComplete (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// This id differs from the begin, prepare and reset ids only in the method name, so a
			// mistyped name would bind the wrong Java method or none.
			const string __id = "onUIRefreshComplete.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null frame is passed as a zero handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame wrapper reachable for the length of the Java call.
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for the refresh-prepare callback.
		/// </summary>
		static Delegate cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request and reused after that.
		/// </summary>
		static Delegate GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Forwards a Java call of onUIRefreshPrepare to the virtual C# method with the frame
		/// resolved to its wrapper.
		/// </summary>
		static void n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIRefreshPrepare (frame);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIRefreshPrepare", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIRefreshPrepare (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// Lookup key for onUIRefreshPrepare with a single frame parameter.
			const string __id = "onUIRefreshPrepare.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null frame becomes a Java null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame reachable until the call returns.
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for the reset callback.
		/// </summary>
		static Delegate cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request and reused after that.
		/// </summary>
		static Delegate GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
		{
			if (cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ == null)
				cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_);
			return cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
		}

		/// <summary>
		/// Resolves this and frame without taking ownership of the JNI references, then calls the
		/// virtual OnUIReset.
		/// </summary>
		static void n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
			__this.OnUIReset (frame);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
		[Register ("onUIReset", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
		public virtual unsafe void OnUIReset (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
		{
			// Lookup key for onUIReset with a single frame parameter.
			const string __id = "onUIReset.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null frame is sent as a zero handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the frame wrapper alive until the Java call has finished with its handle.
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached delegate for the callback that receives a Java string key.
		/// </summary>
		static Delegate cb_setLastUpdateTimeKey_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request and reused after that.
		/// </summary>
		static Delegate GetSetLastUpdateTimeKey_Ljava_lang_String_Handler ()
		{
			if (cb_setLastUpdateTimeKey_Ljava_lang_String_ == null)
				cb_setLastUpdateTimeKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLastUpdateTimeKey_Ljava_lang_String_);
			return cb_setLastUpdateTimeKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The key arrives as a Java string handle, not as a wrapped object, so it is handled
		/// differently from the object arguments.
		/// </summary>
		static void n_SetLastUpdateTimeKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string's contents into a managed string.
			// DoNotTransfer leaves the incoming reference for JNI to release.
			string key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			__this.SetLastUpdateTimeKey (key);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setLastUpdateTimeKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setLastUpdateTimeKey", "(Ljava/lang/String;)V", "GetSetLastUpdateTimeKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SetLastUpdateTimeKey (string key)
		{
			const string __id = "setLastUpdateTimeKey.(Ljava/lang/String;)V";

			// A C# string has no Java handle, so a new Java string is created here as a local
			// reference owned by this method.
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted even if the call throws. Without this, each call
				// would leave one entry in the thread's limited local-reference table until
				// control returns to Java.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for the callback that takes an arbitrary Java object.
		/// </summary>
		static Delegate cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request and reused after that.
		/// </summary>
		static Delegate GetSetLastUpdateTimeRelateObject_Ljava_lang_Object_Handler ()
		{
			if (cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_ == null)
				cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLastUpdateTimeRelateObject_Ljava_lang_Object_);
			return cb_setLastUpdateTimeRelateObject_Ljava_lang_Object_;
		}

		static void n_SetLastUpdateTimeRelateObject_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			__this.SetLastUpdateTimeRelateObject (@object);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setLastUpdateTimeRelateObject' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("setLastUpdateTimeRelateObject", "(Ljava/lang/Object;)V", "GetSetLastUpdateTimeRelateObject_Ljava_lang_Object_Handler")]
		public virtual unsafe void SetLastUpdateTimeRelateObject (global::Java.Lang.Object @object)
		{
			// The signature declares java.lang.Object, so any wrapped Java object can be passed.
			const string __id = "setLastUpdateTimeRelateObject.(Ljava/lang/Object;)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The cast to Java.Lang.Object reads the handle; a null argument is passed as a zero
			// handle.
			__args [0] = new global::Java.Interop.JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument's wrapper alive while Java uses the raw handle.
				global::System.GC.KeepAlive (@object);
			}
		}

		/// <summary>
		/// Cached delegate for the callback that takes an int.
		/// </summary>
		static Delegate cb_setRotateAniTime_I;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request; the delegate type carries the int directly, with no handle
		/// to resolve.
		/// </summary>
		static Delegate GetSetRotateAniTime_IHandler ()
		{
			if (cb_setRotateAniTime_I == null)
				cb_setRotateAniTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRotateAniTime_I);
			return cb_setRotateAniTime_I;
		}

		/// <summary>
		/// Only the this handle needs resolving; time is a Java int that arrives as a C# int.
		/// </summary>
		static void n_SetRotateAniTime_I (IntPtr jnienv, IntPtr native__this, int time)
		{
			global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrClassicDefaultHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRotateAniTime (time);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr']/class[@name='PtrClassicDefaultHeader']/method[@name='setRotateAniTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setRotateAniTime", "(I)V", "GetSetRotateAniTime_IHandler")]
		public virtual unsafe void SetRotateAniTime (int time)
		{
			// Lookup key; (I)V means one int parameter and no return value.
			const string __id = "setRotateAniTime.(I)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (time);
			// No try/finally is needed because no reference argument or local reference has to be
			// kept alive or freed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The one static table that every constructor, method and property above relies on. It
		/// ties this managed type to the Java class name in the Register attribute, and the two
		/// must match. It resolves each "name.signature" id to a JNI method ID.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/PtrClassicDefaultHeader", typeof (PtrClassicDefaultHeader));
	}
}
