/*
 * Declares the .NET view of the Java TabInfo interface, plus an invoker that implements it for
 * Java objects with no managed wrapper of their own. Calls from .NET into such an object go
 * through the invoker's properties, which look up method IDs against the object's runtime class
 * and cache them per instance. Calls from Java into a managed implementation go the other way. The
 * connector in each Register attribute names a static handler that builds a cached delegate, and
 * that delegate finds the managed object and reads the matching property.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Dakshaandroid.Tabs.Info
{
    /// <summary>
    /// The third argument names the invoker type that is used when a Java object is known only as
    /// this interface.
    /// </summary>
    [Register("com/syravex/dakshaandroid/tabs/info/TabInfo", "", "Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker")]
    public interface ITabInfo : IJavaObject, IJavaPeerable
    {
        string ContentDescription
        {
            // The connector string names the handler method and the assembly to consult when a
            // managed implementation has to answer a Java call to this getter.
            [Register("getContentDescription", "()Ljava/lang/String;", "GetGetContentDescriptionHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
            get;
        }

        int IconSelected
        {
            [Register("getIconSelected", "()I", "GetGetIconSelectedHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
            get;
        }

        int IconUnselected
        {
            [Register("getIconUnselected", "()I", "GetGetIconUnselectedHandler:Com.Syravex.Dakshaandroid.Tabs.Info.ITabInfoInvoker, JalvenexAndroidBinding")]
            get;
        }
    }

    /// <summary>
    /// Implements ITabInfo for an arbitrary Java object by calling the interface methods directly
    /// through JNI.
    /// </summary>
    [Register("com/syravex/dakshaandroid/tabs/info/TabInfo", DoNotGenerateAcw = true)]
    internal class ITabInfoInvoker : Java.Lang.Object, ITabInfo
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syravex/dakshaandroid/tabs/info/TabInfo", typeof(ITabInfoInvoker));

        /// <summary>
        /// These delegates are static and shared across all instances, and each is created only on
        /// its first request.
        /// </summary>
        static Delegate cb_getContentDescription;
        static Delegate cb_getIconSelected;
        static Delegate cb_getIconUnselected;

        /// <summary>
        /// Global reference to the wrapped object's concrete Java class, owned by this instance and
        /// released in Dispose.
        /// </summary>
        IntPtr class_ref;
        /// <summary>
        /// Method IDs stay zero until the matching property is first read, then remain cached for
        /// this instance.
        /// </summary>
        IntPtr id_getContentDescription;
        IntPtr id_getIconSelected;
        IntPtr id_getIconUnselected;

        /// <summary>
        /// The interface's own class, which Validate uses to check handles; it differs from
        /// class_ref, the object's concrete class.
        /// </summary>
        static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => class_ref;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Returns an existing peer for the handle when there is one, otherwise a new wrapper,
        /// typed as ITabInfo.
        /// </summary>
        public static ITabInfo GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return GetObject<ITabInfo>(handle, transfer);
        }

        /// <summary>
        /// Validate runs inside the base constructor call, so a handle whose object does not
        /// implement TabInfo is rejected before any peer is built, and the exception message names
        /// the object's actual class.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                var className = JNIEnv.GetClassNameFromInstance(handle);
                throw new InvalidCastException("Unable to convert instance of type '" + className + "' to type 'com.syravex.dakshaandroid.tabs.info.TabInfo'.");
            }
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // The global reference is deleted only once, and zeroing it makes a repeated Dispose
            // harmless.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public ITabInfoInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The class reference is promoted to a global one so that it outlives this call, and
            // the temporary local reference is then freed.
            IntPtr localClass = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localClass);
            JNIEnv.DeleteLocalRef(localClass);
        }

        static Delegate GetGetContentDescriptionHandler()
        {
            // ??= builds the delegate on the first request and reuses it afterwards.
            return cb_getContentDescription ??= JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetContentDescription));
        }

        static IntPtr n_GetContentDescription(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the calling Java frame, not
            // to this wrapper.
            var self = GetObject<ITabInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The new local string reference becomes the value returned to Java.
            return JNIEnv.NewString(self.ContentDescription);
        }

        public string ContentDescription
        {
            get
            {
                // Looks the method up once against the concrete class, so later reads skip the
                // lookup.
                if (id_getContentDescription == IntPtr.Zero)
                    id_getContentDescription = JNIEnv.GetMethodID(class_ref, "getContentDescription", "()Ljava/lang/String;");
                var result = JNIEnv.CallObjectMethod(Handle, id_getContentDescription);
                // Converts the Java string and deletes its local reference; a null result yields
                // null.
                return JNIEnv.GetString(result, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate GetGetIconSelectedHandler()
        {
            return cb_getIconSelected ??= JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIconSelected));
        }

        static int n_GetIconSelected(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<ITabInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed implementation's int is handed back to Java unchanged.
            return self.IconSelected;
        }

        public int IconSelected
        {
            get
            {
                if (id_getIconSelected == IntPtr.Zero)
                    id_getIconSelected = JNIEnv.GetMethodID(class_ref, "getIconSelected", "()I");
                // Calls the cached method ID on this object's handle and returns the int directly.
                return JNIEnv.CallIntMethod(Handle, id_getIconSelected);
            }
        }

        static Delegate GetGetIconUnselectedHandler()
        {
            return cb_getIconUnselected ??= JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetIconUnselected));
        }

        static int n_GetIconUnselected(IntPtr jnienv, IntPtr native__this)
        {
            var self = GetObject<ITabInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same path as the selected icon, reading the other property.
            return self.IconUnselected;
        }

        public int IconUnselected
        {
            get
            {
                if (id_getIconUnselected == IntPtr.Zero)
                    id_getIconUnselected = JNIEnv.GetMethodID(class_ref, "getIconUnselected", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getIconUnselected);
            }
        }
    }
}
