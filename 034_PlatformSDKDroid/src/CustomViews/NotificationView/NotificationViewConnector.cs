/*
 * Disposable notification controller, configured with ConnectorArgs, then shown or hidden,
 * animated by default.
 */
using System;
using Android.Content.Res;

namespace PlatformSDK.Droid.CustomViews.NotificationView
{
	public interface NotificationViewConnector : IDisposable
	{
		void Setup(ConnectorArgs args);
		void SetVisible(bool visible, bool animated = true);
	}
}
