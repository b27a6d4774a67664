/*
 * Badge view contract: set the score text and the background colour.
 */
using Android.Graphics;

namespace PlatformSDK.Droid.CustomViews
{
	public interface GenericBadge
	{
		void SetScore(string score);

		void SetBadgeBackground(Color color);
	}
}
