// Stand-in for Mono.Android's Android.Widget.ImageView: keeps the drawable resource it shows
// (android:src from the layout or SetImageResource).
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : Android.Views.View
    {
        public ImageView(Context? context) : base(context) { }
        public ImageView(Context? context, IAttributeSet? attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet a && a.Android("src") is { } src && src.StartsWith("@"))
                ImageResourceId = XmlAttributeSet.ResourceId(src);
        }
        public ImageView(Context? context, IAttributeSet? attrs, int defStyleAttr) : this(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The drawable resource shown (0 for none).</summary>
        public int ImageResourceId { get; private set; }

        public void SetImageResource(int resId) => ImageResourceId = resId;
    }
}
