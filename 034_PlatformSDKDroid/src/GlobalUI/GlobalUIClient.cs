/*
 * Implemented by components that ask their host to refresh the global UI.
 */
namespace PlatformSDK.Droid.GlobalUI
{
	public interface GlobalUIClient
	{
		void RequestGlobalUIUpdate();
	}
}
