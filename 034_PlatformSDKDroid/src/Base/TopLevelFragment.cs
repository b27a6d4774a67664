/*
 * Contract for a top-level fragment giving its title and integer menu item.
 */
namespace PlatformSDK.Droid.Base
{
	public interface TopLevelFragment
	{
		string GetTitle();

		int GetMenuItem();
	}
}
