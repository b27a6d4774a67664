/*
 * Wraps a Java pull indicator subtype that adds an over-drag percentage on top of the base
 * PtrIndicator. Managed code either creates a new Java instance through the parameterless
 * constructor or wraps an existing one. It reads OverDragPercent through a cached JNI lookup in
 * the shared member table. Java calls into a managed override come back through the cached
 * delegate and its static callback.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Calrofen.UltraPullToRefresh.Indicators
{
    // Metadata.xml XPath class reference: path="/api/package[@name='in.srain.cube.views.ptr.indicator']/class[@name='PtrTensionIndicator']"
    [global::Android.Runtime.Register("in/srain/cube/views/ptr/indicator/PtrTensionIndicator", DoNotGenerateAcw=true)]
    public class PtrTensionIndicator : global::Calrofen.UltraPullToRefresh.Indicators.PtrIndicator
    {
        /// <summary>
        /// JNI class handle for the tension indicator, read from the same member table the calls
        /// below use.
        /// </summary>
        internal static IntPtr class_ref {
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

        /// <summary>
        /// Member table for this Java class; property lookups are cached here, keyed by their
        /// signature ids.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("in/srain/cube/views/ptr/indicator/PtrTensionIndicator", typeof (PtrTensionIndicator));

        /// <summary>
        /// Wraps an existing Java indicator handle without constructing a new Java object.
        /// </summary>
        protected PtrTensionIndicator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='in.srain.cube.views.ptr.indicator']/class[@name='PtrTensionIndicator']/constructor[@name='PtrTensionIndicator' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe PtrTensionIndicator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An already attached handle means the Java object exists, so no new one is created.
            if (Handle != IntPtr.Zero)
                return;

                // A null argument buffer matches the empty ()V signature; GetType() lets a managed
                // subclass get a Java object of its own registered type.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        static Delegate cb_getOverDragPercent;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getter delegate on the first request and reuses it for later Java calls.
        /// </summary>
        static Delegate GetGetOverDragPercentHandler ()
        {
            if (cb_getOverDragPercent is null)
                cb_getOverDragPercent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetOverDragPercent);
            return cb_getOverDragPercent;
        }

        /// <summary>
        /// Finds the managed wrapper for the Java receiver and returns its virtual property, so a
        /// managed override supplies the float to Java.
        /// </summary>
        static float n_GetOverDragPercent (IntPtr jnienv, IntPtr native__this)
        {
            global::Calrofen.UltraPullToRefresh.Indicators.PtrTensionIndicator __this = global::Java.Lang.Object.GetObject<global::Calrofen.UltraPullToRefresh.Indicators.PtrTensionIndicator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.OverDragPercent;
        }
#pragma warning restore 0169

        public virtual unsafe float OverDragPercent {
            // Metadata.xml XPath method reference: path="/api/package[@name='in.srain.cube.views.ptr.indicator']/class[@name='PtrTensionIndicator']/method[@name='getOverDragPercent' and count(parameter)=0]"
            [Register ("getOverDragPercent", "()F", "GetGetOverDragPercentHandler")]
            get {
                const string __id = "getOverDragPercent.()F";
            
                // Calls the Java getOverDragPercent and returns its float result; the method has
                // no arguments, hence the null buffer.
                var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                return __rm;
            }
        }

    }
}
