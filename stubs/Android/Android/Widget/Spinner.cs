// Stand-in for Mono.Android's Android.Widget.Spinner, AdapterView (ItemSelected), BaseAdapter and
// ArrayAdapter<T>, and TextView.Gravity: a spinner keeps its adapter and selected position; a new
// selection is reported to the ItemSelected listeners on its next layout pass (a main-thread
// message), as Android does, once per change (the first selection counts as a change).
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract View GetView(int position, View? convertView, ViewGroup? parent);
        public virtual View GetDropDownView(int position, View? convertView, ViewGroup? parent) => GetView(position, convertView, parent);
    }

    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly List<T> objects;
        readonly int resource;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            resource = textViewResourceId;
            this.objects = objects.ToList();
        }

        public Context Context { get; }
        public override int Count => objects.Count;
        public T GetItem(int position) => objects[position];

        /// <summary>A row of the given layout (a TextView) showing the item's text.</summary>
        public override View GetView(int position, View? convertView, ViewGroup? parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false);
            ((TextView)view).Text = objects[position]?.ToString();
            return view;
        }
    }

    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context? context, IAttributeSet? attrs) : base(context, attrs) { }

        public sealed class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View? view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View? View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AdapterView
    {
        int reported = -1;

        public Spinner(Context? context, IAttributeSet? attrs) : base(context, attrs) { }

        /// <summary>
        /// Setting an adapter leaves SelectedItemPosition as it was, whereas Android selects the
        /// first item when the new adapter has items.
        /// </summary>
        public BaseAdapter? Adapter { get; set; }
        public int SelectedItemPosition { get; private set; } = -1;

        public event EventHandler<ItemSelectedEventArgs>? ItemSelected;

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            MainThread.Post(() => {
                if (SelectedItemPosition == reported || SelectedItemPosition < 0) return;
                reported = SelectedItemPosition;
                // The view argument is always null and the id is the position, whereas Android
                // passes the selected item's view and the adapter's id for it.
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, reported, reported));
            });
        }
    }

    public partial class TextView
    {
        public Android.Views.GravityFlags Gravity { get; set; }
    }
}
