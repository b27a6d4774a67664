/*
 * Wraps a Java pull-to-refresh header view so managed code can create it, configure it and forward
 * the refresh lifecycle calls to it through JNI. Calls from managed code go out through the shared
 * _members table: arguments are packed into a stack buffer and the Java method is looked up by its
 * name-and-signature id. Calls from Java come back in through a lazily built delegate for each
 * method. That delegate's static n_ callback turns raw JNI handles into managed peers and invokes
 * the matching virtual method, so a managed override receives the callback. The Java signature
 * strings in the Register attributes, the __id constants and the constructors must match each
 * other exactly.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Calrofen.UltraPullToRefresh.Indicators;

namespace Calrofen.UltraPullToRefresh.Headers
{
    // Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']"
    [global::Android.Runtime.Register ("in/srain/cube/views/ptr/header/MaterialHeader", DoNotGenerateAcw=true)]
    public class MaterialHeader : global::Android.Views.View, global::Calrofen.UltraPullToRefresh.IPtrUIHandler
    {
        /// <summary>
        /// Raw JNI class handle for the Java header class, taken from the shared member table so
        /// that every use refers to the same class reference.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base peer machinery the member table for this class, so method lookups resolve
        /// against the Java header class rather than against android.view.View.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// The Java class handle and the managed type reported here let the base peer logic compare
        /// an instance's real type with this class when it chooses how to dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Single static table for this Java class; it caches method and constructor lookups keyed
        /// by the signature strings used throughout the class.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/header/MaterialHeader", typeof (MaterialHeader));

        /// <summary>
        /// Wraps an existing Java object handle without creating a new Java instance; transfer
        /// decides whether this wrapper takes ownership of the JNI reference it is given.
        /// </summary>
        protected MaterialHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/constructor[@name='MaterialHeader' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe MaterialHeader (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already attached, as when the peer is being
            // activated for an existing Java instance, so creating a second Java object is
            // skipped.
            if (Handle != IntPtr.Zero)
                return;

                // One argument slot matches the single Context parameter in the signature string
                // that follows.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed to Java as a null reference (zero handle) rather than
                // failing here.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Passing this.GetType() lets a managed subclass get a Java object of its own
                // registered type instead of the base header class.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
                // The wrapper takes over the local reference that the start step returned, so this
                // object now owns it.
                SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs only in this second step, after the handle has been
                // attached, so callbacks during construction can find this wrapper.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
                // Keeps the managed context alive until the Java constructor has returned, so its
                // handle stays valid for the whole call.
                GC.KeepAlive (context);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/constructor[@name='MaterialHeader' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe MaterialHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

                // Two slots, in the same order as the Context and AttributeSet parameters of the
                // signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // Null attrs becomes a null Java reference, the same as a null context.
                __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
                // This signature string must match both the Register attribute and the finish call
                // below, or the wrong Java constructor is chosen.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
                SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
                GC.KeepAlive (context);
                // Both reference arguments are kept alive, because each handle was read before the
                // Java call.
                GC.KeepAlive (attrs);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/constructor[@name='MaterialHeader' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe MaterialHeader (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as in the other constructors: an attached handle ends construction at
            // once.
            if (Handle != IntPtr.Zero)
                return;

                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
                // defStyleAttr is passed as a plain Java int, with no reference to keep alive.
                __args [2] = new JniArgumentValue (defStyleAttr);
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
                SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
                GC.KeepAlive (context);
                GC.KeepAlive (attrs);
        }

        /// <summary>
        /// Delegate cached on the first request and reused afterwards for the Java-to-managed
        /// position callback.
        /// </summary>
        static Delegate cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of OnUIPositionChange; Java-side dispatch to a managed
        /// subclass asks for this handler, which builds the delegate once.
        /// </summary>
        static Delegate GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler ()
        {
            if (cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ is null)
                cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, sbyte, IntPtr>) n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_);
            return cb_onUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_;
        }

        /// <summary>
        /// The parameters mirror the Java signature (PtrFrameLayout, boolean, byte, PtrIndicator),
        /// preceded by the JNI environment and the receiver handle.
        /// </summary>
        static void n_OnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame, bool isUnderTouch, sbyte status, IntPtr native_ptrIndicator)
        {
            // Finds or creates the managed wrapper for the Java receiver; DoNotTransfer means the
            // JNI references stay owned by the caller.
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
            // The indicator is wrapped as the base PtrIndicator type declared in the signature.
            global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator> (native_ptrIndicator, JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed override of OnUIPositionChange receives the event.
            __this.OnUIPositionChange (frame, isUnderTouch, status, ptrIndicator);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='onUIPositionChange' and count(parameter)=4 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout'] and parameter[2][@type='boolean'] and parameter[3][@type='byte'] and parameter[4][@type='in.srain.cube.views.ptr.indicator.PtrIndicator']]"
        [Register ("onUIPositionChange", "(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_srain_cube_views_ptr_PtrFrameLayout_ZBLin_srain_cube_views_ptr_indicator_PtrIndicator_Handler")]
        public virtual unsafe void OnUIPositionChange (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame, bool isUnderTouch, sbyte status, global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator ptrIndicator)
        {
            // The name-plus-signature id must match the Java method exactly; the member table uses
            // it to find and cache the method.
            const string __id = "onUIPositionChange.(Lin/srain/cube/views/ptr/PtrFrameLayout;ZBLin/srain/cube/views/ptr/indicator/PtrIndicator;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
            // The flag and the status are stored by value; status is an sbyte because the Java
            // parameter is a byte.
            __args [1] = new JniArgumentValue (isUnderTouch);
            __args [2] = new JniArgumentValue (status);
            __args [3] = new JniArgumentValue ((ptrIndicator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ptrIndicator).Handle);
            // Calls the Java onUIPositionChange on this object's Java peer with the four packed
            // arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps frame and indicator alive until the Java call has returned, since only their
            // raw handles were passed.
            GC.KeepAlive (frame);
            GC.KeepAlive (ptrIndicator);
        }

        /// <summary>
        /// Cached delegate for the refresh-begin callback from Java.
        /// </summary>
        static Delegate cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register attribute on OnUIRefreshBegin; it creates the
        /// delegate once and returns the cached one afterwards.
        /// </summary>
        static Delegate GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
        {
            if (cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ is null)
                cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_);
            return cb_onUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_;
        }

        static void n_OnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually so a managed subclass override handles the Java call.
            __this.OnUIRefreshBegin (frame);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='onUIRefreshBegin' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
        [Register ("onUIRefreshBegin", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
        public virtual unsafe void OnUIRefreshBegin (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
        {
            const string __id = "onUIRefreshBegin.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
            // Invokes Java onUIRefreshBegin with the frame handle, or with a null reference when
            // frame is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (frame);
        }

        /// <summary>
        /// Cached delegate for the refresh-complete callback from Java.
        /// </summary>
        static Delegate cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
        static Delegate GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
        {
            if (cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ is null)
                cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_);
            return cb_onUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_;
        }

        /// <summary>
        /// Wraps the Java receiver and frame without taking ownership of their references, then
        /// forwards to the virtual method.
        /// </summary>
        static void n_OnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnUIRefreshComplete (frame);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='onUIRefreshComplete' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
        [Register ("onUIRefreshComplete", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
        public virtual unsafe void OnUIRefreshComplete (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
        {
            const string __id = "onUIRefreshComplete.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
            // Invokes Java onUIRefreshComplete; the frame is kept alive after the call so its
            // handle was valid throughout.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (frame);
        }

        /// <summary>
        /// Cached delegate for the refresh-prepare callback from Java.
        /// </summary>
        static Delegate cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
        static Delegate GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
        {
            if (cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ is null)
                cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_);
            return cb_onUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_;
        }

        /// <summary>
        /// Same conversion path as the other frame callbacks: two handle lookups, then a virtual
        /// call.
        /// </summary>
        static void n_OnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnUIRefreshPrepare (frame);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='onUIRefreshPrepare' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
        [Register ("onUIRefreshPrepare", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
        public virtual unsafe void OnUIRefreshPrepare (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
        {
            const string __id = "onUIRefreshPrepare.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
            // Invokes Java onUIRefreshPrepare with the packed frame argument.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (frame);
        }

        /// <summary>
        /// Cached delegate for the reset callback from Java.
        /// </summary>
        static Delegate cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
        static Delegate GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
        {
            if (cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ is null)
                cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_);
            return cb_onUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_;
        }

        /// <summary>
        /// Converts the handles and forwards to OnUIReset so a managed override runs.
        /// </summary>
        static void n_OnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_frame, JniHandleOwnership.DoNotTransfer);
            __this.OnUIReset (frame);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='onUIReset' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
        [Register ("onUIReset", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
        public virtual unsafe void OnUIReset (global::Calrofen.UltraPullToRefresh.PtrFrameLayout frame)
        {
            const string __id = "onUIReset.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
            // Invokes Java onUIReset with the frame argument.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            GC.KeepAlive (frame);
        }

        /// <summary>
        /// Cached delegate for the color-scheme callback, whose signature takes a Java int array.
        /// </summary>
        static Delegate cb_setColorSchemeColors_arrayI;
#pragma warning disable 0169
        static Delegate GetSetColorSchemeColors_arrayIHandler ()
        {
            if (cb_setColorSchemeColors_arrayI is null)
                cb_setColorSchemeColors_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetColorSchemeColors_arrayI);
            return cb_setColorSchemeColors_arrayI;
        }

        /// <summary>
        /// Called from Java with a Java int[] handle, not with individual colors.
        /// </summary>
        static void n_SetColorSchemeColors_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_colors)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a new managed int[], so the override works on a copy.
            int[] colors = (int[]) global::Android.Runtime.JNIEnv.GetArray (native_colors, JniHandleOwnership.DoNotTransfer, typeof (int));
            __this.SetColorSchemeColors (colors);
            // Changes the override makes to that copy are written back into the Java array; for
            // example, if an override sets colors[0], the Java caller sees the new value at index
            // 0.
            if (colors != null)
                global::Android.Runtime.JNIEnv.CopyArray (colors, native_colors);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='setColorSchemeColors' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register ("setColorSchemeColors", "([I)V", "GetSetColorSchemeColors_arrayIHandler")]
        public virtual unsafe void SetColorSchemeColors (int[] colors)
        {
            const string __id = "setColorSchemeColors.([I)V";
            // Copies the managed colors into a new Java int array whose local reference this
            // method must release.
            IntPtr native_colors = global::Android.Runtime.JNIEnv.NewArray (colors);
            // The cleanup runs in finally, so the copy-back and the reference release also happen
            // when the Java call throws.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_colors);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // With a null colors array, the copy-back, the reference deletion and the
                // keep-alive are all skipped.
                if (colors != null) {
                    // Copies the Java array back into colors, so any element the Java method
                    // changed is seen by the managed caller.
                    global::Android.Runtime.JNIEnv.CopyArray (native_colors, colors);
                    // Releases the local reference created by NewArray once its contents have been
                    // copied back.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_colors);
                    GC.KeepAlive (colors);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the callback that attaches the header to a PtrFrameLayout.
        /// </summary>
        static Delegate cb_setPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_;
#pragma warning disable 0169
        static Delegate GetSetPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler ()
        {
            if (cb_setPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_ is null)
                cb_setPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_);
            return cb_setPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_;
        }

        /// <summary>
        /// The layout handle may refer to a null reference from Java; GetObject resolves it before
        /// the virtual call.
        /// </summary>
        static void n_SetPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layout)
        {
            global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Headers.MaterialHeader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Calrofen.UltraPullToRefresh.PtrFrameLayout layout = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.PtrFrameLayout> (native_layout, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual SetPtrFrameLayout so a managed override can observe the
            // layout it is attached to.
            __this.SetPtrFrameLayout (layout);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.header']/class[@name='MaterialHeader']/method[@name='setPtrFrameLayout' and count(parameter)=1 and parameter[1][@type='in.srain.cube.views.ptr.PtrFrameLayout']]"
        [Register ("setPtrFrameLayout", "(Lin/srain/cube/views/ptr/PtrFrameLayout;)V", "GetSetPtrFrameLayout_Lin_srain_cube_views_ptr_PtrFrameLayout_Handler")]
        public virtual unsafe void SetPtrFrameLayout (global::Calrofen.UltraPullToRefresh.PtrFrameLayout layout)
        {
            // Id for the Java setPtrFrameLayout, which takes a single PtrFrameLayout.
            const string __id = "setPtrFrameLayout.(Lin/srain/cube/views/ptr/PtrFrameLayout;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((layout == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layout).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            // Keeps the layout alive until the Java method has returned.
            GC.KeepAlive (layout);
        }

    }
}
