// Stand-in for Mono.Android's Java.Lang.Object / Throwable / Exception / Enum / IRunnable: managed
// peers whose handles come from the stand-in's handle table.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;

        /// <summary>A managed object that is its own Java peer.</summary>
        public Object()
        {
            SetHandle(JniHandles.Reserve(), JniHandleOwnership.DoNotTransfer);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle, JniObjectReferenceType.Global);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Binds this peer to a handle of the table.</summary>
        protected internal void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            // This ignores transfer and binds the handle as it is. Mono.Android instead makes a
            // global reference and frees a transferred local one.
            handle = value;
            if (value != IntPtr.Zero)
                JniHandles.Bind(value, this);
        }

        public static T? GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
            => JniHandles.GetObject<T>(handle, transfer);

        public static T? GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
            => JniHandles.GetObject<T>(handle, transfer);

        public static Object? GetObject(IntPtr handle, JniHandleOwnership transfer)
            => JniHandles.GetObject<Object>(handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty here. Mono.Android's Dispose releases the Java reference.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }
    }

    [Register("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject, IJavaPeerable
    {
        void Run();
    }
}
