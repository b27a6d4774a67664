// Stand-in for AndroidX.Fragment's FragmentManager (continued), FragmentTransaction and
// FragmentActivity's SupportFragmentManager: transactions (Add, Replace, Remove, Hide, Show,
// AddToBackStack) run at Commit, synchronously, moving each fragment to its host's lifecycle state
// (attach, create, create view into its container, start, resume, and back down to pause, stop,
// destroy view, destroy, detach; a removed fragment leaves Fragments before it moves down);
// PopBackStack undoes the last transaction put on the back stack.
// Registered FragmentLifecycleCallbacks are told of view creation and detach after the fragment's
// own callback (recursive ones also of those of fragments in child managers).
using Android.Content;
using Android.OS;
using Android.Views;
using State = AndroidX.Fragment.App.Fragment.State;

namespace AndroidX.Fragment.App
{
    public abstract partial class FragmentManager
    {
        readonly List<Fragment> added = new();
        readonly List<FragmentTransaction> backStack = new();
        readonly FragmentActivity? activity;
        readonly List<(FragmentLifecycleCallbacks callbacks, bool recursive)> lifecycleCallbacks = new();
        State hostState;

        public void RegisterFragmentLifecycleCallbacks(FragmentLifecycleCallbacks cb, bool recursive) => lifecycleCallbacks.Add((cb, recursive));

        /// <summary>The callbacks told of this manager's fragments: its own, and the recursive ones of the managers above.</summary>
        IEnumerable<FragmentLifecycleCallbacks> Callbacks()
        {
            var list = lifecycleCallbacks.Select(c => c.callbacks).ToList();
            for (var parent = ParentFragment?.ParentFragmentManager; parent != null; parent = parent.ParentFragment?.ParentFragmentManager)
                list.AddRange(parent.lifecycleCallbacks.Where(c => c.recursive).Select(c => c.callbacks));
            return list;
        }

        void Tell(Action<FragmentLifecycleCallbacks> step)
        {
            foreach (var cb in Callbacks()) step(cb);
        }

        private protected FragmentManager(FragmentActivity activity) { this.activity = activity; }
        private protected FragmentManager(Fragment parent) { ParentFragment = parent; hostState = parent.state; }

        internal FragmentActivity? Activity => activity ?? ParentFragment?.Activity;
        internal Fragment? ParentFragment { get; }

        public IList<Fragment> Fragments => added.ToList();
        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new(this);

        public Fragment? FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id);
        /// <summary>
        /// A null tag matches a fragment added without a tag here, whereas AndroidX returns null
        /// for a null tag.
        /// </summary>
        public Fragment? FindFragmentByTag(string? tag) => added.LastOrDefault(f => f.Tag == tag);

        /// <summary>
        /// PopBackStack pops at once here, like PopBackStackImmediate; AndroidX only queues the pop
        /// and runs it later on the main thread.
        /// </summary>
        public void PopBackStack() => PopBackStackImmediate();

        public bool PopBackStackImmediate()
        {
            if (backStack.Count == 0) return false;
            var record = backStack[^1];
            backStack.RemoveAt(backStack.Count - 1);
            // Popping undoes only adds, removes, hides and shows here, so a primary navigation
            // fragment set by the transaction stays; AndroidX restores the previous one.
            for (int i = record.Ops.Count - 1; i >= 0; i--) {
                var (kind, f) = record.Ops[i];
                switch (kind) {
                    case FragmentTransaction.Op.Add: RemoveFragment(f, State.Initializing); break;
                    case FragmentTransaction.Op.Remove: AddFragment(f, f.Id, f.Tag); break;
                    case FragmentTransaction.Op.Hide: SetHidden(f, false); break;
                    case FragmentTransaction.Op.Show: SetHidden(f, true); break;
                }
            }
            return true;
        }

        internal void Execute(FragmentTransaction record)
        {
            foreach (var (kind, f) in record.Ops) {
                switch (kind) {
                    case FragmentTransaction.Op.Add: AddFragment(f, f.Id, f.Tag); break;
                    case FragmentTransaction.Op.Remove: RemoveFragment(f, record.OnBackStack ? State.Created : State.Initializing); break;
                    case FragmentTransaction.Op.Hide: SetHidden(f, true); break;
                    case FragmentTransaction.Op.Show: SetHidden(f, false); break;
                }
            }
            if (record.SetsPrimary) PrimaryNavigationFragment = record.Primary;
            if (record.OnBackStack) backStack.Add(record);
        }

        void AddFragment(Fragment f, int containerId, string? tag)
        {
            f.ParentFragmentManager = this;
            f.Id = containerId;
            f.Tag = tag;
            added.Remove(f);
            added.Add(f);
            Move(f, hostState);
        }

        void RemoveFragment(Fragment f, State target)
        {
            added.Remove(f);
            Move(f, target);
            if (target == State.Initializing) f.ParentFragmentManager = null;
        }

        void SetHidden(Fragment f, bool hidden)
        {
            if (f.IsHidden == hidden) return;
            // OnHiddenChanged is not called here; AndroidX calls it on the fragment when a hide or
            // show changes its hidden state.
            f.IsHidden = hidden;
            if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>Moves the host's fragments (and theirs) to the host's new state.</summary>
        internal void DispatchState(State state)
        {
            hostState = state;
            var list = state >= (added.FirstOrDefault()?.state ?? state) ? added.ToList() : added.AsEnumerable().Reverse().ToList();
            foreach (var f in list) Move(f, state);
        }

        void Move(Fragment f, State target)
        {
            while (f.state < target) {
                switch (f.state) {
                    case State.Initializing:
                        if (Activity == null) throw new InvalidOperationException("Fragment host has no activity");
                        break;
                    case State.Attached:
                        f.OnCreate(null);
                        break;
                    case State.Created:
                        var container = f.Id != 0 ? FindContainer(f.Id) : null;
                        var view = f.OnCreateView(LayoutInflater.From(Activity), container, null);
                        f.View = view;
                        if (view != null) {
                            if (f.IsHidden) view.Visibility = ViewStates.Gone;
                            container?.AddView(view);
                            f.OnViewCreated(view, null);
                            Tell(c => c.OnFragmentViewCreated(this, f, view, null));
                        }
                        break;
                    case State.ViewCreated:
                        f.OnStart();
                        break;
                    case State.Started:
                        f.OnResume();
                        break;
                }
                f.state++;
                f.ChildManagerIfAny?.DispatchState(f.state);
            }
            while (f.state > target) {
                f.state--;
                f.ChildManagerIfAny?.DispatchState(f.state);
                switch (f.state) {
                    case State.Started: f.OnPause(); break;
                    case State.ViewCreated: f.OnStop(); break;
                    case State.Created:
                        f.OnDestroyView();
                        if (f.View?.Parent is ViewGroup parent) parent.RemoveView(f.View);
                        f.View = null;
                        break;
                    case State.Attached: f.OnDestroy(); break;
                    case State.Initializing: f.OnDetach(); Tell(c => c.OnFragmentDetached(this, f)); break;
                }
            }
        }

        ViewGroup FindContainer(int id)
        {
            var found = ParentFragment != null ? ParentFragment.View?.FindViewById(id) : activity?.FindViewById(id);
            return found as ViewGroup ?? throw new ArgumentException($"No view found for id 0x{id:x} for fragment");
        }
    }

    sealed class FragmentManagerImpl : FragmentManager
    {
        public FragmentManagerImpl(FragmentActivity activity) : base(activity) { }
        public FragmentManagerImpl(Fragment parent) : base(parent) { }
    }

    [Android.Runtime.Register("androidx/fragment/app/FragmentTransaction", DoNotGenerateAcw = true)]
    public partial class FragmentTransaction : Java.Lang.Object
    {
        internal enum Op { Add, Remove, Hide, Show }

        readonly FragmentManager manager;
        internal readonly List<(Op kind, Fragment fragment)> Ops = new();
        internal bool OnBackStack;
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(Fragment fragment, string? tag) => Add(0, fragment, tag);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string? tag)
        {
            fragment.Id = containerViewId;
            fragment.Tag = tag;
            Ops.Add((Op.Add, fragment));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        /// <summary>Removes what the container shows (when the transaction runs), then adds the fragment.</summary>
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string? tag)
        {
            // The fragments to remove are picked when Replace is called here, unlike AndroidX,
            // which picks them when the transaction runs.
            foreach (var f in manager.Fragments.Where(f => f.Id == containerViewId && f != fragment))
                Ops.Add((Op.Remove, f));
            return Add(containerViewId, fragment, tag);
        }

        public FragmentTransaction Remove(Fragment fragment) { Ops.Add((Op.Remove, fragment)); return this; }
        public FragmentTransaction Hide(Fragment fragment) { Ops.Add((Op.Hide, fragment)); return this; }
        public FragmentTransaction Show(Fragment fragment) { Ops.Add((Op.Show, fragment)); return this; }
        public FragmentTransaction AddToBackStack(string? name) { OnBackStack = true; Name = name; return this; }
        public string? Name { get; private set; }

        /// <summary>Animations end at once, so these are only accepted.</summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit) => this;
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        public int Commit()
        {
            if (committed) throw new InvalidOperationException("commit already called");
            committed = true;
            // The transaction runs at once here; AndroidX's Commit schedules it on the main
            // thread, so its fragments change only later.
            manager.Execute(this);
            return OnBackStack ? manager.BackStackEntryCount - 1 : -1;
        }

        /// <summary>
        /// A transaction added to the back stack is accepted here; AndroidX's
        /// CommitNowAllowingStateLoss throws for one.
        /// </summary>
        public void CommitNowAllowingStateLoss() => Commit();
    }

    public partial class FragmentActivity
    {
        FragmentManager? supportFragmentManager;

        public FragmentManager SupportFragmentManager => supportFragmentManager ??= new FragmentManagerImpl(this);

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportFragmentManager.DispatchState(State.Created);
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.DispatchState(State.Started);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.DispatchState(State.Resumed);
        }

        protected override void OnPause()
        {
            SupportFragmentManager.DispatchState(State.Started);
            base.OnPause();
        }

        /// <summary>A stopped activity's fragments stop and keep their views (Android destroys them
        /// only when the fragment is removed or the activity destroyed).</summary>
        protected override void OnStop()
        {
            SupportFragmentManager.DispatchState(State.ViewCreated);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            SupportFragmentManager.DispatchState(State.Initializing);
            base.OnDestroy();
        }
    }
}
