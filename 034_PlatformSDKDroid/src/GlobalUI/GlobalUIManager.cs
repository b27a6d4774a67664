/*
 * Presets the shared UI for a fragment, then sets it up with extra data.
 */
using AndroidX.Fragment.App;

namespace PlatformSDK.Droid.GlobalUI
{
	public interface GlobalUIManager
	{
		void PresetGlobalUI(FragmentManager fragmentManager, Fragment fragment);

		void SetupGlobalUI(FragmentManager fragmentManager, Fragment fragment, object data);
	}
}
