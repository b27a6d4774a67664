// Stand-in for AndroidX.AppCompat's Toolbar: an app bar group whose first child is its title
// view; it keeps its title and subtitle, and its navigation button runs the navigation listener.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
    public class Toolbar : ViewGroup
    {
        readonly TextView titleView;

        public Toolbar(Context context) : this(context, null) { }
        public Toolbar(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            titleView = new TextView(context);
            AddView(titleView);
            if (attrs is XmlAttributeSet a) {
                if (a.GetAttributeValue(XmlAttributeSet.AppNamespace, "title") is { } t) Title = a.Text(t);
                if (a.GetAttributeValue(XmlAttributeSet.AppNamespace, "subtitle") is { } s) Subtitle = a.Text(s);
            }
        }

        public string? Title
        {
            get => titleView.Text;
            set => titleView.Text = value;
        }

        public string? Subtitle { get; set; }

        public View.IOnClickListener? NavigationOnClickListener { get; private set; }

        public void SetNavigationOnClickListener(View.IOnClickListener? listener) => NavigationOnClickListener = listener;

        /// <summary>A tap on the navigation button.</summary>
        public bool PerformNavigationClick()
        {
            if (NavigationOnClickListener == null) return false;
            NavigationOnClickListener.OnClick(this);
            return true;
        }
    }
}
