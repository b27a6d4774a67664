/*
 * Drives a screen's ErrorView. BindToView must come first; SubscribeRefresh then routes the view's
 * refresh clicks to a caller's action. ShowError sets the error type from an exception and can
 * replace the title, message and image with an override chosen by that type.
 */
using System;
using Android.Content;
using Android.Views;
using Jalvenex.LegacyUI.Droid.CustomViews;
using Jalvenex.Shared.Extensions;
using PlatformSDK.Core.Refactor;
using PlatformSDK.Droid.ViewManagers;
using Exception = System.Exception;

namespace Jalvenex.LegacyUI.Droid.Utils
{
    public class ViewErrorManagerImp : ViewErrorManager
    {
        ErrorView errorView;
        Action refreshAction;
        Func<int, ErrorViewOverride> getOverridesFunc = null;

        public void BindToView(View errorView, Func<int, ErrorViewOverride> getOverridesFunc = null)
        {
            // A view that is not an ErrorView leaves this null, and the later calls then fail on
            // it.
            this.errorView = errorView as ErrorView;
            this.getOverridesFunc = getOverridesFunc;
        }

        public void SubscribeRefresh(Action refreshAction)
        {
            this.refreshAction = refreshAction;
            // Each call adds the handler again, so subscribing twice makes a single click run the
            // action twice.
            this.errorView.OnRefreshClicked += OnRefreshClickedHandler;
        }

        public void UnsubscribeRefresh()
        {
            this.refreshAction = null;
            this.errorView.OnRefreshClicked -= OnRefreshClickedHandler;
        }

        public void ShowError(Exception ex, bool tryOverride = false)
        {
            var errorType = ex.ToViewErrorType();
            this.errorView.ErrorType = errorType;
            if (tryOverride && getOverridesFunc != null)
            {
                var model = getOverridesFunc((int) errorType);
                {
                    // The override function receives the error type as an int. A result equal to
                    // None keeps the defaults, and an ImageId of 0 keeps the current image.
                    if (!model.Equals(ErrorViewOverride.None))
                    {
                        this.errorView.Title = model.Title;
                        this.errorView.Message = model.Message;
                        if (model.ImageId != 0)
                        {
                            this.errorView.ImageResourceId = model.ImageId;
                        }
                    }
                }
            }
        }

        void OnRefreshClickedHandler(object sender, System.EventArgs args)
        {
            this.refreshAction?.Invoke();
        }
    }
}
