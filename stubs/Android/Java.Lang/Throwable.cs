// Stand-in for Mono.Android's Java.Lang.Throwable / Exception / Enum: Java exceptions are managed
// exceptions with a peer handle, Java enums are peers whose constants the Java side hands out.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));

        IntPtr handle;

        public Throwable() : this(null) { }

        public Throwable(string? message) : base(message)
        {
            SetHandle(JniHandles.Reserve(), JniHandleOwnership.DoNotTransfer);
        }

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle, JniObjectReferenceType.Global);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// As in Object here, transfer is ignored. Mono.Android makes a global reference and frees
        /// a transferred local one.
        /// </summary>
        protected internal void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            if (value != IntPtr.Zero)
                JniHandles.Bind(value, this);
        }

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

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string? message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}
