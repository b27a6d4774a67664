/*
 * Shows or hides loading, animated by default with length 500.
 */
namespace PlatformSDK.Droid.CustomViews
{
	public interface LoadingIndicator
	{
		void ShowView(bool loading, bool animated=true, int animLength=500);
	}
}
