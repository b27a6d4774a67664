/*
 * Inserts a notification banner into a given ViewGroup at a fixed child index and removes it again
 * on request. The banner view is built lazily on first show from the ConnectorArgs passed to
 * Setup, using the icon-and-text or the text-only view depending on the notification type. Show
 * and hide requests made while the container is laying out are stored and replayed from the
 * container's global layout callback. Dispose stops listening and disposes the banner if it was
 * ever built.
 */
using System;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using PlatformSDK.Droid.CustomViews.NotificationView;

namespace Jalvenex.LegacyUI.Droid.CustomViews.NotificationView
{
    public class ViewGroupNotificationConnector : NotificationViewConnector
    {
        private int targetIndex;
        private bool visible;
        private Action retryAction;
        private ViewGroup container;
        private ViewGroup.LayoutParams layoutParam;

        /// <summary>
        /// The view is built on first access, which only happens from a SetVisible(true) call; args
        /// passed to Setup after that are not applied to the existing view.
        /// </summary>
        private Lazy<FrameLayout> lazyNotificationView;
        private FrameLayout NotificationView => lazyNotificationView.Value;
        private ConnectorArgs? connectorArgs;

        public ViewGroupNotificationConnector(ViewGroup container, int targetIndex, ViewGroup.LayoutParams layoutParam)
        {
            this.container = container;
            this.targetIndex = targetIndex;
            this.layoutParam = layoutParam;
            lazyNotificationView = new Lazy<FrameLayout>(ViewFactory);

            SubscribeContainer();
        }

        private FrameLayout ViewFactory()
        {
            // Setup must be called before the banner is first shown.
            if (connectorArgs is null)
            {
                throw new Exception($"Cannot initialize CommonNotificationView, please make sure you called Setup method correctly.");
            }

            if (connectorArgs.NotificationType == NotificationType.IconAndText)
            {
                var view = new CommonNotificationWithIconView(container.Context)
                {
                    LayoutParameters = layoutParam
                };
                view.Setup(connectorArgs);
                return view;
            }
            else
            {
                var view = new CommonNotificationView(container.Context)
                {
                    LayoutParameters = layoutParam
                };
                view.Setup(connectorArgs);
                return view;
            }
        }

        public void Setup(ConnectorArgs args)
        {
            this.connectorArgs = args;
        }

        public void SetVisible(bool visible, bool animated)
        {
            // The last requested state wins: a newer request replaces any pending retry, also when
            // it asks for the state the banner already has.
            retryAction = null;

            if (this.visible == visible)
            {
                return;
            }

            // Attempt to update the banner during a layout calculation gives an exception with 
            // AddView(), so retry until its available.
            if (container.IsInLayout)
            {
                // The closure keeps the requested values. When OnContainerLayoutChange runs it,
                // SetVisible clears retryAction first, so a request that is still caught in a
                // layout pass simply stores itself again.
                retryAction = () => SetVisible(visible, animated);
                return;
            }

            // The flag records the requested state, while the Parent checks below keep AddView and
            // RemoveView from running on a view that is already attached or already detached.
            this.visible = visible;
            if (visible && NotificationView.Parent == null)
            {
                if (animated)
                {
                    // The delayed transition has to begin before the child list changes so that
                    // the add is animated.
                    TransitionManager.BeginDelayedTransition(container);
                }

                container.AddView(NotificationView, targetIndex);
            }
            else if (!visible && NotificationView.Parent != null)
            {
                if (animated)
                {
                    TransitionManager.BeginDelayedTransition(container);
                }

                container.RemoveView(NotificationView);
            }
        }

        public void Dispose()
        {
            UnsubscribeContainer();

            if (lazyNotificationView.IsValueCreated)
            {
                NotificationView?.Dispose();
            }
        }

        private void SubscribeContainer()
        {
            container.ViewTreeObserver.GlobalLayout += OnContainerLayoutChange;
        }

        private void UnsubscribeContainer()
        {
            container.ViewTreeObserver.GlobalLayout -= OnContainerLayoutChange;
        }

        private void OnContainerLayoutChange(object sender, EventArgs args)
        {
            retryAction?.Invoke();
        }
    }
}
