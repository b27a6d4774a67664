/*
 * Shows a notification banner made of an icon and a line of text, inflated from one layout into
 * this FrameLayout. Unlike the text-only banner, it has no click or clear handling. Setup only
 * copies the text and icon resource id from the ConnectorArgs and can be called again to change
 * them.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using PlatformSDK.Core.Utils;
using PlatformSDK.Droid.CustomViews.NotificationView;
using static _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.CustomViews.NotificationView
{
    public class CommonNotificationWithIconView : FrameLayout
    {
        private ImageView imageView;
        private TextView textView;

        public CommonNotificationWithIconView(Context context) : base(context)
        {
            Initialize();
        }

        public CommonNotificationWithIconView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CommonNotificationWithIconView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.common_notification_with_icon, this);

            imageView = FindViewById<ImageView>(Resource.Id.notification_with_icon_image);
            textView = FindViewById<TextView>(Resource.Id.notification_with_icon_text);
        }

        /// <summary>
        /// Setup has to run after construction, because Initialize is where both child views are
        /// looked up.
        /// </summary>
        public void Setup(ConnectorArgs connectorArgs)
        {
            textView.Text = connectorArgs.NotificationText;
            imageView.SetImageResource(connectorArgs.IconResourceId);
        }

    }
}
