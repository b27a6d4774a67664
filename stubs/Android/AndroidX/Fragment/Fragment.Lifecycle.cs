// Stand-in for AndroidX.Fragment's Fragment (continued): its lifecycle callbacks, state and view.
// The fragment manager moves it through the steps synchronously (see FragmentManager.Host.cs).
using Android.Content;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        internal enum State { Initializing, Attached, Created, ViewCreated, Started, Resumed }

        internal State state;
        FragmentManager? childManager;

        /// <summary>The manager the fragment is added to.</summary>
        public FragmentManager? ParentFragmentManager { get; internal set; }
        public FragmentManager? FragmentManager => ParentFragmentManager;
        public FragmentManager ChildFragmentManager => childManager ??= new FragmentManagerImpl(this);
        internal FragmentManager? ChildManagerIfAny => childManager;

        public View? View { get; internal set; }
        public FragmentActivity? Activity => ParentFragmentManager?.Activity;
        public Context? Context => Activity;
        public int Id { get; internal set; }
        public string? Tag { get; internal set; }
        public Bundle? Arguments { get; set; }

        public bool IsAdded => ParentFragmentManager != null && ParentFragmentManager.Fragments.Contains(this);
        public bool IsHidden { get; internal set; }
        /// <summary>
        /// Unlike AndroidX, which requires the view to have a window token, this stub requires the
        /// Started state instead.
        /// </summary>
        public bool IsVisible => IsAdded && !IsHidden && View != null && state >= State.Started && View.Visibility == ViewStates.Visible;

        public Context RequireContext() => Context ?? throw new InvalidOperationException($"Fragment {this} not attached to a context.");

        /// <summary>
        /// Empty here; AndroidX throws SuperNotCalledException when an override skips base, which
        /// this stub never checks.
        /// </summary>
        public virtual void OnCreate(Bundle? savedInstanceState) { }
        public virtual View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle? savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        /// <summary>Called by Android before a fragment may be recreated; this host never recreates one.</summary>
        public virtual void OnSaveInstanceState(Bundle outState) { }
    }
}
