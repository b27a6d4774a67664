/*
 * Tab fragment base that, on start, gives its title and subtitle to a hosting
 * BaseTabFragmentContainer activity. It also lets back presses pop its child back stack.
 * HandleBackPressed checks a manager's visible tab fragments and stops at the first one that
 * handled the press.
 */
using AndroidX.Fragment.App;

namespace PlatformSDK.Droid.Base
{
	public abstract class BaseTabFragment : BaseAnalyticsFragment, BaseActivity.ActivityChild
	{
		public override void OnStart()
		{
			base.OnStart();
			if (Activity is BaseTabFragmentContainer tabFragmentContainer)
			{
				tabFragmentContainer.SetTitle(GetStringProviderTabTitle(), GetSubtitle());
			}
		}

		public abstract string GetStringProviderTabTitle();

		public abstract string GetSubtitle();

		protected abstract int GetDrawerMenuItem();

		public abstract bool ShouldDisplayUpIndicator();

		public abstract void OnUpButtonPressed();

		public static bool HandleBackPressed(FragmentManager fm)
		{
			if (fm.Fragments != null)
			{
				foreach (var fragment in fm.Fragments)
				{
					if (fragment != null && fragment.IsVisible && fragment is BaseTabFragment tabFragment && tabFragment.OnBackPressed())
					{
						return true;
					}
				}
			}

			return false;
		}

		protected bool OnBackPressed()
		{
			var childFm = ChildFragmentManager;
			// Keeps the first entry, so the child stack is never popped empty; with one entry the
			// press is left to the caller.
			if (childFm.BackStackEntryCount > 1)
			{
				childFm.PopBackStack();
				return true;
			}
			return false;
		}

		public interface ChildListener {
			void SyncState();
		}
	}

}
