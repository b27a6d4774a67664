/*
 * Content that reports whether a refresh is possible and performs the refresh.
 */
namespace PlatformSDK.Droid.CustomViews
{
	public interface RefreshableContent
	{
		bool CanDoRefresh();

		void RefreshContent();
	}
}
