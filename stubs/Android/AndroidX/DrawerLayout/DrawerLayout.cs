// Stand-in for AndroidX.DrawerLayout's DrawerLayout: a group whose drawer children (those with a
// layout_gravity) are open or closed; opening and closing tell the drawer listeners at once, and
// the locked-closed mode keeps the drawers closed.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.DrawerLayout.Widget
{
    [Register("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
    public class DrawerLayout : ViewGroup
    {
        public const int LockModeUnlocked = 0;
        public const int LockModeLockedClosed = 1;

        readonly List<IDrawerListener> listeners = new();
        readonly Dictionary<View, int> gravities = new();
        readonly HashSet<View> open = new();

        public DrawerLayout(Context context, IAttributeSet? attrs) : base(context, attrs) { }

        int lockMode = LockModeUnlocked;

        public override void AddView(View child)
        {
            base.AddView(child);
            // A child laid out at a side (android:layout_gravity="start"/"end"/"left"/"right") is a drawer.
            if (child.LayoutAttributes?.Android("layout_gravity") is { } g) {
                int gravity = g.Contains("end") || g.Contains("right") ? (int)GravityFlags.End : g.Contains("start") || g.Contains("left") ? (int)GravityFlags.Start : 0;
                if (gravity != 0) gravities[child] = gravity;
            }
        }

        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);

        View? DrawerAt(int gravity) => gravities.FirstOrDefault(p => (p.Value & gravity) == p.Value || p.Value == gravity).Key;

        public bool IsDrawerOpen(int gravity) => DrawerAt(gravity) is { } d && open.Contains(d);
        public bool IsDrawerOpen(View drawer) => open.Contains(drawer);

        public void OpenDrawer(int gravity)
        {
            // A locked-closed layout refuses OpenDrawer here, unlike AndroidX, where the lock only
            // stops the user and the app can still open the drawer.
            if (lockMode == LockModeLockedClosed || DrawerAt(gravity) is not { } d || !open.Add(d)) return;
            // Listeners hear the whole open at once here; AndroidX animates it, reporting a
            // settling state and gradual slide offsets before OnDrawerOpened.
            foreach (var l in listeners.ToList()) { l.OnDrawerStateChanged(0); l.OnDrawerSlide(d, 1f); l.OnDrawerOpened(d); }
        }

        public void CloseDrawer(int gravity)
        {
            if (DrawerAt(gravity) is not { } d || !open.Remove(d)) return;
            foreach (var l in listeners.ToList()) { l.OnDrawerStateChanged(0); l.OnDrawerSlide(d, 0f); l.OnDrawerClosed(d); }
        }

        public void SetDrawerLockMode(int lockMode)
        {
            this.lockMode = lockMode;
            foreach (var p in gravities) {
                if (lockMode == LockModeLockedClosed) CloseDrawerView(p.Key);
            }
        }

        void CloseDrawerView(View d)
        {
            if (!open.Remove(d)) return;
            foreach (var l in listeners.ToList()) l.OnDrawerClosed(d);
        }

        [Register("androidx/drawerlayout/widget/DrawerLayout$DrawerListener", "", "AndroidX.DrawerLayout.Widget.DrawerLayout/IDrawerListenerInvoker")]
        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerClosed(View drawerView);
            void OnDrawerOpened(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterHorizontal = 1, CenterVertical = 16, Center = 17,
        RelativeLayoutDirection = 8388608, Start = 8388611, End = 8388613
    }
}
