/*
 * Reports each fragment's screen name through the static SendAction when it starts; nothing is
 * sent while SendAction is unset.
 */
using AndroidX.Fragment.App;
using System;
namespace PlatformSDK.Droid.Base
{
	public abstract class BaseAnalyticsFragment : Fragment
	{
		public override void OnStart()
		{
			base.OnStart();
			SendAction?.Invoke(GetScreenName());
		}

		public static Action<string> SendAction { get; set; }

		public abstract string GetScreenName();
	}
}
