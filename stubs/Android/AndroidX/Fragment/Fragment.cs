// Stand-in for AndroidX.Fragment: Fragment and FragmentManager.FragmentLifecycleCallbacks.
using Android.Runtime;

namespace AndroidX.Fragment.App
{
    [Register("androidx/fragment/app/Fragment", DoNotGenerateAcw = true)]
    public partial class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    [Register("androidx/fragment/app/FragmentManager", DoNotGenerateAcw = true)]
    public abstract partial class FragmentManager : Java.Lang.Object
    {
        protected FragmentManager() { }
        protected FragmentManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Told of the view creation and the detach of the fragments of a manager it is registered with.</summary>
        [Register("androidx/fragment/app/FragmentManager$FragmentLifecycleCallbacks", DoNotGenerateAcw = true)]
        public abstract class FragmentLifecycleCallbacks : Java.Lang.Object
        {
            protected FragmentLifecycleCallbacks() { }
            protected FragmentLifecycleCallbacks(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Only view creation and detach are reported here; AndroidX also reports attach,
            /// create, start, resume and the later steps.
            /// </summary>
            public virtual void OnFragmentViewCreated(FragmentManager fm, Fragment f, Android.Views.View v, Android.OS.Bundle? savedInstanceState) { }
            public virtual void OnFragmentDetached(FragmentManager fm, Fragment f) { }
        }
    }
}
