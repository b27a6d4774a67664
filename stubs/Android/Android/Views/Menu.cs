// Stand-in for Mono.Android's Android.Views.IMenu, IMenuItem and MenuInflater, and the options menu
// of Activity and AndroidX Fragment: menus are built from Resources/menu XML (<item> id, title,
// visible, enabled); InvalidateOptionsMenu builds the activity's menu again through
// OnCreateOptionsMenu (a fragment activity adds the menus of its fragments that have one), and
// OnOptionsItemSelected hands a chosen item to the activity and then to those fragments.
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Register("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string? TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        IMenuItem SetVisible(bool visible);
        IMenuItem SetEnabled(bool enabled);
    }

    [Register("android/view/Menu", "", "Android.Views.IMenuInvoker")]
    public interface IMenu : IJavaObject
    {
        bool HasVisibleItems { get; }
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem? FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string? title);
        void Clear();
    }

    /// <summary>The plain menu the stand-in builds.</summary>
    public sealed class MenuBuilder : Java.Lang.Object, IMenu
    {
        readonly List<Item> items = new();

        public bool HasVisibleItems => items.Any(i => i.IsVisible);
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem? FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public void Clear() => items.Clear();

        public IMenuItem Add(int groupId, int itemId, int order, string? title)
        {
            var item = new Item(itemId, title);
            items.Add(item);
            return item;
        }

        sealed class Item : Java.Lang.Object, IMenuItem
        {
            public Item(int id, string? title) { ItemId = id; TitleFormatted = title; }
            public int ItemId { get; }
            public string? TitleFormatted { get; }
            public bool IsVisible { get; private set; } = true;
            public bool IsEnabled { get; private set; } = true;
            public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
            public IMenuItem SetEnabled(bool enabled) { IsEnabled = enabled; return this; }
        }
    }

    [Register("android/view/MenuInflater", DoNotGenerateAcw = true)]
    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context? context) { }

        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in ResourceTable.Xml("Menu", menuRes).Elements().Where(e => e.Name.LocalName == "item")) {
                string? A(string name) => (string?)e.Attribute(XName.Get(name, XmlAttributeSet.AndroidNamespace));
                var title = A("title");
                var item = menu.Add(0, A("id") is { } id ? XmlAttributeSet.ResourceId(id) : 0, 0, title == null ? null : ResourceTable.Resolve(title) ?? title);
                if (A("visible") == "false") item.SetVisible(false);
                if (A("enabled") == "false") item.SetEnabled(false);
            }
        }
    }
}

namespace Android.App
{
    using Android.Views;

    public partial class Activity
    {
        /// <summary>The options menu as last built (null before the first InvalidateOptionsMenu).</summary>
        public IMenu? OptionsMenu { get; private set; }

        public MenuInflater MenuInflater => new(this);

        public virtual void InvalidateOptionsMenu()
        {
            var menu = new MenuBuilder();
            OnCreateOptionsMenu(menu);
            OptionsMenu = menu;
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }
}

namespace AndroidX.Fragment.App
{
    using Android.Views;

    public partial class Fragment
    {
        bool hasOptionsMenu;

        /// <summary>Setting it rebuilds the activity's options menu with this fragment's items.</summary>
        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                hasOptionsMenu = value;
                Activity?.InvalidateOptionsMenu();
            }
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public partial class FragmentActivity
    {
        IEnumerable<Fragment> MenuFragments(FragmentManager manager) =>
            manager.Fragments.Where(f => !f.IsHidden && f.View != null)
                .SelectMany(f => (f.HasOptionsMenu ? new[] { f } : Array.Empty<Fragment>()).Concat(MenuFragments(f.ChildFragmentManager)));

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            foreach (var f in MenuFragments(SupportFragmentManager).ToList()) f.OnCreateOptionsMenu(menu, MenuInflater);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item) =>
            base.OnOptionsItemSelected(item) || MenuFragments(SupportFragmentManager).ToList().Any(f => f.OnOptionsItemSelected(item));
    }
}
