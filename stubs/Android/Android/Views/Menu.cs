// Stand-in for Mono.Android's Android.Views.IMenu, IMenuItem and MenuInflater, and the options
// menu of Activity and Fragment: MenuInflater reads Resources/menu XML (id, title, icon, enabled,
// visible, checkable, checked, and app:actionViewClass: the item's action view, made through its
// (Context) constructor, given the item's id when it has none); a menu tells its owner (a
// navigation view) of every change; InvalidateOptionsMenu builds the menu afresh from the activity's and its shown
// fragments' OnCreateOptionsMenu; OnMenuItemSelected hands an item to the activity, then to them.
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using System.Xml.Linq;

namespace Android.Views
{
    [Register("android/view/Menu", "", "Android.Views.IMenuInvoker")]
    public interface IMenu : IJavaObject
    {
        int Size();
        bool HasVisibleItems { get; }
        IMenuItem? FindItem(int id);
        IMenuItem GetItem(int index);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void RemoveItem(int id);
        void Clear();
    }

    [Register("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        Drawable? Icon { get; }
        bool IsEnabled { get; }
        bool IsVisible { get; }
        Java.Lang.ICharSequence? TitleFormatted { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(Java.Lang.ICharSequence? title);
        bool IsCheckable { get; }
        bool IsChecked { get; }
        IMenuItem SetCheckable(bool checkable);
        IMenuItem SetChecked(bool @checked);
        View? ActionView { get; }
        IMenuItem SetActionView(View? view);
    }

    sealed class MenuImpl : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new();

        /// <summary>Told of every change of the menu or its items.</summary>
        internal Action? Changed;

        /// <summary>Checking an item unchecks the others (a navigation menu's single choice).</summary>
        internal bool SingleChecked;

        public int Size() => items.Count;
        public bool HasVisibleItems => items.Any(i => i.IsVisible);
        public IMenuItem? FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public void Clear() { items.Clear(); Changed?.Invoke(); }

        public void RemoveItem(int id)
        {
            if (items.RemoveAll(i => i.ItemId == id) > 0) Changed?.Invoke();
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(this, itemId) { TitleFormatted = new Java.Lang.String(title) };
            items.Add(item);
            Changed?.Invoke();
            return item;
        }

        internal void Checked(MenuItemImpl item)
        {
            if (SingleChecked)
                foreach (var other in items.OfType<MenuItemImpl>().Where(i => i != item)) other.UncheckQuietly();
        }
    }

    sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        readonly MenuImpl menu;

        public MenuItemImpl(MenuImpl menu, int id) { this.menu = menu; ItemId = id; }

        public int ItemId { get; }
        public Drawable? Icon { get; private set; }
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public bool IsCheckable { get; private set; }
        public bool IsChecked { get; private set; }
        public View? ActionView { get; private set; }
        public Java.Lang.ICharSequence? TitleFormatted { get; set; }

        IMenuItem Change(Action change) { change(); menu.Changed?.Invoke(); return this; }

        public IMenuItem SetIcon(int iconRes) => Change(() => Icon = Drawable.FromResource(iconRes));
        public IMenuItem SetEnabled(bool enabled) => Change(() => IsEnabled = enabled);
        public IMenuItem SetVisible(bool visible) => Change(() => IsVisible = visible);
        public IMenuItem SetTitle(Java.Lang.ICharSequence? title) => Change(() => TitleFormatted = title);
        public IMenuItem SetCheckable(bool checkable) => Change(() => IsCheckable = checkable);
        public IMenuItem SetActionView(View? view) => Change(() => ActionView = view);

        public IMenuItem SetChecked(bool @checked) => Change(() => {
            IsChecked = @checked;
            if (@checked) menu.Checked(this);
        });

        internal void UncheckQuietly() => IsChecked = false;
    }

    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        readonly Android.Content.Context context;

        public MenuInflater(Android.Content.Context context) { this.context = context; }

        /// <summary>Adds the items of a menu resource to the menu.</summary>
        public virtual void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in ResourceTable.Xml("Menu", menuRes).Elements().Where(e => e.Name.LocalName == "item")) {
                string? Attr(string name) => (string?)e.Attribute(XName.Get(name, XmlAttributeSet.AndroidNamespace));
                var id = Attr("id") is { } i ? XmlAttributeSet.ResourceId(i) : 0;
                var title = Attr("title") is { } t ? ResourceTable.Resolve(t) ?? t : string.Empty;
                var item = menu.Add(0, id, menu.Size(), title);
                if (Attr("icon") is { } icon) item.SetIcon(XmlAttributeSet.ResourceId(icon));
                if (Attr("enabled") == "false") item.SetEnabled(false);
                if (Attr("visible") == "false") item.SetVisible(false);
                if (Attr("checkable") == "true") item.SetCheckable(true);
                if (Attr("checked") == "true") item.SetChecked(true);
                if ((string?)e.Attribute(XName.Get("actionViewClass", XmlAttributeSet.AppNamespace)) is { } viewClass) {
                    var view = LayoutInflater.CreateView(context, viewClass);
                    if (view.Id == -1) view.Id = id;
                    item.SetActionView(view);
                }
            }
        }
    }
}

namespace Android.App
{
    using Android.Views;

    public partial class Activity
    {
        public MenuInflater MenuInflater => new(this);

        /// <summary>The options menu as last built (null before the first build).</summary>
        public IMenu? OptionsMenu { get; private set; }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>Builds the options menu again: the activity's items, then its fragments'.</summary>
        public virtual void InvalidateOptionsMenu()
        {
            var menu = new MenuImpl();
            OnCreateOptionsMenu(menu);
            CreateFragmentsOptionsMenu(menu, MenuInflater);
            OptionsMenu = menu;
        }

        /// <summary>A chosen menu item: the activity first, then its fragments, until one handles it.</summary>
        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item) =>
            OnOptionsItemSelected(item) || FragmentsOptionsItemSelected(item);

        private protected virtual void CreateFragmentsOptionsMenu(IMenu menu, MenuInflater inflater) { }

        private protected virtual bool FragmentsOptionsItemSelected(IMenuItem item) => false;
    }
}

namespace AndroidX.Fragment.App
{
    using Android.Views;

    public partial class Fragment
    {
        bool hasOptionsMenu;

        /// <summary>Setting it on an added fragment rebuilds its activity's options menu, posted to the
        /// main thread as Android's invalidation is (the fragment's set-up finishes first).</summary>
        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                if (hasOptionsMenu == value) return;
                hasOptionsMenu = value;
                if (IsAdded && !IsHidden) Android.Host.MainThread.Post(() => { if (IsAdded && !IsHidden) Activity?.InvalidateOptionsMenu(); });
            }
        }

        public Android.Content.Res.Resources Resources => RequireContext().Resources;

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public partial class FragmentActivity
    {
        static IEnumerable<Fragment> WithMenus(FragmentManager manager) =>
            manager.Fragments.Where(f => !f.IsHidden)
                .SelectMany(f => (f.HasOptionsMenu ? new[] { f } : Array.Empty<Fragment>())
                    .Concat(f.ChildManagerIfAny is { } child ? WithMenus(child) : Array.Empty<Fragment>()));

        private protected override void CreateFragmentsOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            foreach (var f in WithMenus(SupportFragmentManager).ToList()) f.OnCreateOptionsMenu(menu, inflater);
        }

        private protected override bool FragmentsOptionsItemSelected(IMenuItem item) =>
            WithMenus(SupportFragmentManager).ToList().Any(f => f.OnOptionsItemSelected(item));
    }
}
