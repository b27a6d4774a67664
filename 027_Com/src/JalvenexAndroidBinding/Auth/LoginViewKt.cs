/*
 * Exposes one static boolean from a Java class, read through that class's static getter on every
 * access. The rest of the type supplies the JNI class handle and the member table that the getter
 * call uses.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace JalvenexAndroidBinding.Auth {
    // Metadata.xml XPath class reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='LoginViewKt']"
    [global::Android.Runtime.RegisterAttribute ("com/syravex/dakshaandroid/auth/LoginViewKt", DoNotGenerateAcw=true)]
    public sealed class LoginViewKt : global::Java.Lang.Object {
        /// <summary>
        /// Hides the base class_ref and returns this Java class's handle from _members.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "We know LoginViewKt is safe from marshalbyref in this context")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Base Java.Lang.Object members use this table, so they resolve against this Java
            // class.
            get {return _members;}
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override  IntPtr  ThresholdClass {
            // Same handle as class_ref, paired with ThresholdType; both are read from _members.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2034", Justification = "Class is marked with RequiresUnreferencedCodeAttribute")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds an existing Java reference; transfer sets whether this wrapper owns it.
        /// </summary>
        internal LoginViewKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath field reference: path="/package[@name='com.syravex.dakshaandroid.auth']/class[@name='LoginViewKt']/field[@name='SHOW_AUTOFILL']"
        public static unsafe bool ShowAutofill {
            [Register ("getShowAutofill", "()Z", "")]
            get {
                // Passes null for the argument array because ()Z takes no parameters. The result
                // is not cached, so each read crosses into Java and returns whatever
                // getShowAutofill returns at that moment.
                return _members.StaticMethods.InvokeBooleanMethod ("getShowAutofill.()Z", null);
            }
        }

        /// <summary>
        /// Static and shared by every member above; its JNI name must agree with the Register
        /// attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravex/dakshaandroid/auth/LoginViewKt", typeof (LoginViewKt));
    }
}
