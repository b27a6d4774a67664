/*
 * Gives clients access to the GlobalUIManager that handles shared UI.
 */
namespace PlatformSDK.Droid.GlobalUI
{
	public interface GlobalUIHost
	{
		GlobalUIManager UIManager { get; }
	}
}
