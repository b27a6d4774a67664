/*
 * Lets a component report whether it can handle a back navigation itself.
 */
namespace PlatformSDK.Droid.Interfaces
{
	public interface BackPressedHandler
	{
		bool CanGoBack();
	}
}
