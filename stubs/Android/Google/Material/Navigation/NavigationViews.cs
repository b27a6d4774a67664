// Stand-in for Google Material's NavigationView (the drawer's menu), NavigationBarView and
// BottomNavigationView (the tab bar): each keeps a menu (app:menu from the layout, InflateMenu)
// and shows one item view per visible item (a button titled like the item, with the item's id,
// as Material gives its item views); tapping one hands the item to the selection listener, and
// the item becomes the checked one when the listener accepts it. A navigation view shows its
// header (app:headerLayout) above the items; a bar keeps the selected item's id.
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Navigation
{
    /// <summary>What both Material menu views share: the menu and its item views.</summary>
    public abstract class MenuHostView : FrameLayout
    {
        readonly MenuImpl menu = new() { SingleChecked = true };
        readonly LinearLayout items;

        protected MenuHostView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            var column = new LinearLayout(context) { Orientation = Orientation.Vertical };
            Header = new LinearLayout(context) { Orientation = Orientation.Vertical };
            items = new LinearLayout(context) { Orientation = Orientation.Vertical };
            column.AddView(Header);
            column.AddView(items);
            AddView(column);
            menu.Changed = ShowItems;
            if (attrs is XmlAttributeSet a && a.GetAttributeValue(XmlAttributeSet.AppNamespace, "menu") is { } m)
                InflateMenu(XmlAttributeSet.ResourceId(m));
        }

        private protected LinearLayout Header { get; }

        public IMenu Menu => menu;

        public void InflateMenu(int resId) => new MenuInflater(Context!).Inflate(resId, menu);

        void ShowItems()
        {
            items.RemoveAllViews();
            for (int i = 0; i < menu.Size(); i++) {
                var item = menu.GetItem(i);
                if (!item.IsVisible) continue;
                var view = new Button(Context) { Id = item.ItemId, Text = item.TitleFormatted?.ToString(), Enabled = item.IsEnabled, Selected = item.IsChecked };
                view.Click += (s, e) => Select(item);
                items.AddView(view);
            }
        }

        /// <summary>A tap on the item: the listener decides whether it becomes the checked one.</summary>
        private protected virtual void Select(IMenuItem item)
        {
            if (OnSelected(item) && item.IsCheckable) item.SetChecked(true);
        }

        private protected abstract bool OnSelected(IMenuItem item);
    }

    [Register("com/google/android/material/navigation/NavigationView", DoNotGenerateAcw = true)]
    public class NavigationView : MenuHostView
    {
        IOnNavigationItemSelectedListener? listener;

        public NavigationView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet a && a.GetAttributeValue(XmlAttributeSet.AppNamespace, "headerLayout") is { } h)
                LayoutInflater.From(context).Inflate(XmlAttributeSet.ResourceId(h), Header, true);
        }

        public View? GetHeaderView(int index) => Header.GetChildAt(index);

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener? listener) => this.listener = listener;

        private protected override bool OnSelected(IMenuItem item) => listener?.OnNavigationItemSelected(item) ?? false;

        [Register("com/google/android/material/navigation/NavigationView$OnNavigationItemSelectedListener", "", "Google.Android.Material.Navigation.NavigationView/IOnNavigationItemSelectedListenerInvoker")]
        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }

    [Register("com/google/android/material/navigation/NavigationBarView", DoNotGenerateAcw = true)]
    public abstract class NavigationBarView : MenuHostView
    {
        protected NavigationBarView(Context context, IAttributeSet? attrs) : base(context, attrs) { }

        public ColorStateList? ItemIconTintList { get; set; }

        /// <summary>The checked item's id; setting it selects that item as a tap does.</summary>
        public int SelectedItemId
        {
            get
            {
                for (int i = 0; i < Menu.Size(); i++) if (Menu.GetItem(i).IsChecked) return Menu.GetItem(i).ItemId;
                return 0;
            }
            set { if (Menu.FindItem(value) is { } item) Select(item); }
        }

        /// <summary>With no listener set, a tapped item becomes the checked one.</summary>
        private protected override bool OnSelected(IMenuItem item) => true;

        [Register("com/google/android/material/navigation/NavigationBarView$OnItemSelectedListener", "", "Google.Android.Material.Navigation.NavigationBarView/IOnItemSelectedListenerInvoker")]
        public interface IOnItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem item);
        }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    using Google.Android.Material.Navigation;

    [Register("com/google/android/material/bottomnavigation/BottomNavigationView", DoNotGenerateAcw = true)]
    public class BottomNavigationView : NavigationBarView
    {
        IOnNavigationItemSelectedListener? listener;

        public BottomNavigationView(Context context, IAttributeSet? attrs) : base(context, attrs) { }

        public bool ItemHorizontalTranslationEnabled { get; set; }

        /// <summary>The older listener; it decides whether a tapped item becomes the checked one.</summary>
        public void SetOnNavigationItemSelectedListener(IOnNavigationItemSelectedListener? listener) => this.listener = listener;

        private protected override bool OnSelected(IMenuItem item) => listener != null ? listener.OnNavigationItemSelected(item) : base.OnSelected(item);

        [Register("com/google/android/material/bottomnavigation/BottomNavigationView$OnNavigationItemSelectedListener", "", "Google.Android.Material.BottomNavigation.BottomNavigationView/IOnNavigationItemSelectedListenerInvoker")]
        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem item);
        }
    }
}
