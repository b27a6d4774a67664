/*
 * Renders a text banner with a clickable panel and a clear button, inflated into this FrameLayout.
 * Setup stores the ConnectorArgs and shows its text, making each occurrence of the highlighted
 * substring bold and underlined when there is one. Panel and clear clicks invoke the stored
 * actions and do nothing before Setup. Dispose detaches both click handlers.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using PlatformSDK.Core.Utils;
using PlatformSDK.Droid.CustomViews.NotificationView;
using System.Text;
using static _Microsoft.Android.Resource.Designer.Resource;
namespace Jalvenex.LegacyUI.Droid.CustomViews.NotificationView
{
    public class CommonNotificationView : FrameLayout
    {
        private View panelView;
        private ImageButton clearIconButton;
        private TextView titleTextView;
        private ConnectorArgs? connectorArgs;

        public CommonNotificationView(Context context) : base(context)
        {
            Initialize();
        }

        public CommonNotificationView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CommonNotificationView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            Inflate(Context, Resource.Layout.common_notification_item, this);

            panelView = FindViewById<View>(Resource.Id.common_notification_panel);
            clearIconButton = FindViewById<ImageButton>(Resource.Id.common_notification_clear_icon);
            titleTextView = FindViewById<TextView>(Resource.Id.common_notification_title);

            panelView.Click += OnClick;
            clearIconButton.Click += OnClear;
        }

        public void Setup(ConnectorArgs connectorArgs)
        {
            this.connectorArgs = connectorArgs;

            var highLightString = this.connectorArgs.NotificationHighlightedText;
            var text = this.connectorArgs.NotificationText;
            // Plain text is used when there is nothing to highlight or the highlight does not
            // occur in the text, so GetMultiformatText is only reached with a substring that is
            // present.
            if (string.IsNullOrEmpty(highLightString) || !text.Contains(highLightString))
            {
                titleTextView.Text = text;
            }
            else
            {
                titleTextView.TextFormatted = GetMultiformatText(text, highLightString);
            }
        }

        private void OnClick(object sender, System.EventArgs e)
        {
            connectorArgs?.OnClickAction?.Invoke();
        }

        private void OnClear(object sender, System.EventArgs e)
        {
            connectorArgs?.OnClearAction?.Invoke();
        }

        /// <summary>
        /// Splits the text on the highlight and rebuilds it, appending a styled copy of the
        /// highlight after a segment only while the rebuilt prefix still occurs in the full text.
        /// For "a X b" with highlight "X", the segments are "a " and " b". After the first, "a X"
        /// occurs, so a bold X is added. After the second, "a X bX" does not occur, so nothing is
        /// added after the last segment.
        /// </summary>
        private SpannableStringBuilder GetMultiformatText(string fullText, string highlightedSubstring)
        {
            var segments = fullText.Split(highlightedSubstring);
            var sp = new SpannableStringBuilder();
            var text = new StringBuilder();

            foreach (var textSegment in segments)
            {
                // unchanged text segment
                sp.Append(new SpannableString(textSegment));
                text.Append(textSegment);

                text.Append(highlightedSubstring);

                // This check stops an extra highlight from being appended after the last segment.
                if (fullText.Contains(text.ToString()))
                {
                    // highlighted text segment
                    var accent = new SpannableString(highlightedSubstring);
                    var length = highlightedSubstring.Length;
                    var spanFlags = SpanTypes.ExclusiveExclusive;
                    accent.SetSpan(new StyleSpan(TypefaceStyle.Bold), 0, length, spanFlags);
                    accent.SetSpan(new UnderlineSpan(), 0, length, spanFlags);

                    sp.Append(accent);
                }
            }

            return sp;
        }

        /// <summary>
        /// Removes the click handlers attached in Initialize while managed code is disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                panelView.Click -= OnClick;
                clearIconButton.Click -= OnClear;
            }

            base.Dispose(disposing);
        }
    }
}
