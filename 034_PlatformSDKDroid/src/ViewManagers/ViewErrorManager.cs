using Android.Views;
using System;

namespace PlatformSDK.Droid.ViewManagers
{
	public interface ViewErrorManager
	{
		/// <summary>
		/// The override function maps an int to an ErrorViewOverride for the bound error view.
		/// </summary>
		void BindToView(View errorView, Func<int, ErrorViewOverride> overrideFunc = null);

		void SubscribeRefresh(Action refreshAction);

		void UnsubscribeRefresh();

		void ShowError(Exception ex, bool tryOverride = false);

		/// <summary>
		/// The int an override function receives: the ViewError.Type of the error shown.
		/// </summary>
		enum ErrorType { NoResults = (int)PlatformSDK.Core.Refactor.ViewError.Type.NoData }
	}
}
