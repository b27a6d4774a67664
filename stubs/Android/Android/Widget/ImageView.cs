// Stand-in for Mono.Android's Android.Widget.ImageView: keeps the drawable resource it shows
// (android:src from the layout, SetImageResource or SetImageDrawable) and its colour filter.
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

        /// <summary>The drawable shown when set in code (its resource id becomes ImageResourceId).</summary>
        public Android.Graphics.Drawables.Drawable? Drawable { get; private set; }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable? drawable)
        {
            Drawable = drawable;
            ImageResourceId = drawable?.ResourceId ?? 0;
        }

        /// <summary>The tint colour filter set (null for none).</summary>
        public (Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode)? ColorFilter { get; private set; }

        public void SetColorFilter(Android.Graphics.Color color, Android.Graphics.PorterDuff.Mode mode) => ColorFilter = (color, mode);

        public void ClearColorFilter() => ColorFilter = null;
    }
}
