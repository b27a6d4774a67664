// Stand-in for AndroidX.AppCompat's ActionBar (the toolbar an AppCompatActivity is given as its
// action bar: title, subtitle, shown or hidden, the home/up button) and ActionBarDrawerToggle (the
// hamburger that opens and closes a DrawerLayout from the toolbar's navigation button, or hands
// the tap to its navigation listener when the indicator is off).
using Android.App;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
    public partial class ActionBar : Java.Lang.Object
    {
        public virtual string? Title { get; set; }
        public virtual string? Subtitle { get; set; }
        public virtual bool IsShowing { get; private set; } = true;
        public virtual void Show() => IsShowing = true;
        public virtual void Hide() => IsShowing = false;
        public virtual void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public virtual void SetDisplayShowHomeEnabled(bool showHome) { }
        public virtual bool InvalidateOptionsMenu() => true;
    }

    public partial class AppCompatActivity
    {
        ActionBar? supportActionBar;
        /// <summary>The activity's action bar: the toolbar given to SetSupportActionBar, else a plain bar.</summary>
        public ActionBar? SupportActionBar => supportActionBar ??= new ActionBar();

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar? toolbar) =>
            supportActionBar = toolbar == null ? null : new ToolbarActionBar(toolbar, this);
    }

    /// <summary>The action bar a toolbar becomes through SetSupportActionBar.</summary>
    sealed class ToolbarActionBar : ActionBar
    {
        readonly Toolbar toolbar;

        public ToolbarActionBar(Toolbar toolbar, Activity activity)
        {
            this.toolbar = toolbar;
            // The navigation (Home) button reports the home item to the activity's options menu.
            toolbar.SetNavigationOnClickListener(new HomeClick(activity));
        }

        sealed class HomeClick(Activity activity) : Java.Lang.Object, View.IOnClickListener
        {
            public void OnClick(View v) => activity.OnOptionsItemSelected(new MenuImpl().Add(0, Android.Resource.Id.Home, 0, "Home"));
        }

        public override string? Title { get => toolbar.Title; set => toolbar.Title = value; }
        public override string? Subtitle { get => toolbar.Subtitle; set => toolbar.Subtitle = value; }
        public override bool IsShowing => toolbar.Visibility == ViewStates.Visible;
        public override void Show() => toolbar.Visibility = ViewStates.Visible;
        public override void Hide() => toolbar.Visibility = ViewStates.Gone;
    }

    [Register("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        readonly Activity activity;
        readonly DrawerLayout.Widget.DrawerLayout drawerLayout;
        readonly Toolbar? toolbar;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout.Widget.DrawerLayout drawerLayout, Toolbar? toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.activity = activity;
            this.drawerLayout = drawerLayout;
            this.toolbar = toolbar;
            toolbar?.SetNavigationOnClickListener(new NavigationClick(this));
        }

        public bool DrawerIndicatorEnabled { get; set; } = true;

        public View.IOnClickListener? ToolbarNavigationClickListener { get; set; }

        /// <summary>Redraws the indicator; nothing is drawn here.</summary>
        public void SyncState() { }

        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }

        void Toggle()
        {
            if (!DrawerIndicatorEnabled) {
                ToolbarNavigationClickListener?.OnClick(toolbar!);
                return;
            }
            if (drawerLayout.IsDrawerOpen((int)GravityFlags.Start)) drawerLayout.CloseDrawer((int)GravityFlags.Start);
            else drawerLayout.OpenDrawer((int)GravityFlags.Start);
        }

        sealed class NavigationClick : Java.Lang.Object, View.IOnClickListener
        {
            readonly ActionBarDrawerToggle toggle;
            public NavigationClick(ActionBarDrawerToggle toggle) { this.toggle = toggle; }
            public void OnClick(View v) => toggle.Toggle();
        }
    }
}
