/*
 * Layout variants of a notification: text with button, or icon with text.
 */
namespace PlatformSDK.Droid.CustomViews.NotificationView
{
	public enum NotificationType
	{
		TextAndButton,
		IconAndText
	}
}
