/*
 * Activity side of tab titles: BaseTabFragment sets title and subtitle here.
 */
namespace PlatformSDK.Droid.Base
{
	public interface BaseTabFragmentContainer
	{
		void SetTitle(string title, string subtitle);
	}
}
