// Stand-in for Mono.Android's Android.Views.IMenu, IMenuItem and MenuInflater, and the options
// menu of Activity and Fragment: MenuInflater reads Resources/menu XML (id, title, icon, enabled,
// visible); InvalidateOptionsMenu builds the menu afresh from the activity's and its shown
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
    }

    sealed class MenuImpl : Java.Lang.Object, IMenu
    {
        readonly List<IMenuItem> items = new();

        public int Size() => items.Count;
        public bool HasVisibleItems => items.Any(i => i.IsVisible);
        public IMenuItem? FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem GetItem(int index) => items[index];
        public void Clear() => items.Clear();

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(itemId) { TitleFormatted = new Java.Lang.String(title) };
            items.Add(item);
            return item;
        }
    }

    sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int id) { ItemId = id; }

        public int ItemId { get; }
        public Drawable? Icon { get; private set; }
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public Java.Lang.ICharSequence? TitleFormatted { get; set; }

        public IMenuItem SetIcon(int iconRes) { Icon = Drawable.FromResource(iconRes); return this; }
        public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetTitle(Java.Lang.ICharSequence? title) { TitleFormatted = title; return this; }
    }

    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Android.Content.Context context) { }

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

        /// <summary>Setting it on an added fragment rebuilds its activity's options menu.</summary>
        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                if (hasOptionsMenu == value) return;
                hasOptionsMenu = value;
                if (IsAdded && !IsHidden) Activity?.InvalidateOptionsMenu();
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
