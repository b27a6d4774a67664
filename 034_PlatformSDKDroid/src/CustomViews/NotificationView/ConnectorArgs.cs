/*
 * Holds the data for a notification view, built by one of two constructors that each fix
 * NotificationType. One form takes text plus highlighted text with optional click and clear
 * callbacks. The other takes text plus an icon resource id.
 */
using System;

namespace PlatformSDK.Droid.CustomViews.NotificationView
{
    public class ConnectorArgs
    {
        public NotificationType NotificationType { get; }
        public string NotificationText { get; }
        public string NotificationHighlightedText { get; }
        public int IconResourceId { get; }
        public Action OnClickAction { get; }
        public Action OnClearAction { get; }

        public ConnectorArgs(string text,
                             string highligtedText,
                             Action onClick = null,
                             Action onClear = null)
        {
            // Null texts become empty strings, so readers never see null text; the callbacks may
            // stay null.
            NotificationText = text ?? string.Empty;
            NotificationHighlightedText = highligtedText ?? string.Empty;
            OnClickAction = onClick;
            OnClearAction = onClear;
            NotificationType = NotificationType.TextAndButton;
        }

        public ConnectorArgs(string text,
                             int iconResourceId)
        {
            // This form leaves the highlighted text and both callbacks null.
            NotificationText = text ?? string.Empty;
            IconResourceId = iconResourceId;
            NotificationType = NotificationType.IconAndText;
        }
    }
}
