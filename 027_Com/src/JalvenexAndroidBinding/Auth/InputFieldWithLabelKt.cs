/*
 * Wraps a Java class that exposes no callable members here; the type only carries the JNI class
 * handle and the peer-member table used to reach that class. It has no public constructor, so
 * managed code gets instances only through the internal handle constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace JalvenexAndroidBinding.Auth {
    // Metadata.xml XPath class reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='InputFieldWithLabelKt']"
    [global::Android.Runtime.RegisterAttribute ("com/syravex/dakshaandroid/auth/InputFieldWithLabelKt", DoNotGenerateAcw=true)]
    public sealed class InputFieldWithLabelKt : global::Java.Lang.Object {
        /// <summary>
        /// Hides the base class_ref so callers get this Java class's handle, taken from _members,
        /// rather than the base's.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "We know InputFieldWithLabelKt is safe from marshalbyref in this context")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this type's own table makes base Java.Lang.Object calls resolve against
            // this Java class.
            get {return _members;}
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override  IntPtr  ThresholdClass {
            // Reads the same handle as class_ref; ThresholdClass and ThresholdType both come from
            // _members, so they always describe the same class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2034", Justification = "Class is marked with RequiresUnreferencedCodeAttribute")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds an existing Java reference; transfer decides whether this wrapper takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        internal InputFieldWithLabelKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Built once by the static initializer; the JNI name string must match the Register
        /// attribute's name, or lookups target a different class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/auth/InputFieldWithLabelKt", typeof (InputFieldWithLabelKt));
    }
}
