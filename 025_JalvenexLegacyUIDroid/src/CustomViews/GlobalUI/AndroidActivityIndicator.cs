/*
 * Provides a full-size overlay that shows either an animated three-dot loading indicator or a
 * message with a logo and an action button. Every constructor inflates the same layout and caches
 * its child views. The public methods then switch between the loading state and the message state
 * by toggling view visibility. The inner loading indicator is created lazily and is re-added to
 * its container whenever it has removed itself after hiding. The currentlyLoading flag records the
 * last requested loading state; SetLoading compares against it and SyncUI reapplies it.
 */
using System;
using global::Android.Animation;
using global::Android.Content;
using global::Android.Graphics;
using global::Android.Runtime;
using global::Android.Util;
using global::Android.Views;
using global::Android.Widget;
using global::Jalvenex.Core.Droid.Utils;
using global::Jalvenex.Core.Utils.ColorUtility;
using global::Jalvenex.LegacyUI.Droid.CustomViews.Extensions;
using global::Jalvenex.LegacyUI.Droid.CustomViews.LoadingIndicator;
using global::Jalvenex.Shared;
using PlatformSDK.Core.Interfaces;
using static Android.Views.ViewGroup;


namespace Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI
{
    /// <summary>
    /// The Register attribute gives the Java peer this fixed class name, so layouts and Android can
    /// refer to the view by that name.
    /// </summary>
    [Register("Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI.AndroidActivityIndicator")]
    public class AndroidActivityIndicator : FrameLayout, IActivityIndicator
    {
        #region ActivityIndicatorsContainerView

        /// <summary>
        /// Read only when the inner loading indicator is first created, so changing it afterwards
        /// does not resize an existing one.
        /// </summary>
        public int SizeInDp { get; set; } = Global.LoadingIndicator.SizeInDp;

        private bool currentlyLoading = false;
        private FrameLayout loadingIndicatorContainer;
        private ImageView logo;
        private TextView message;
        private Button button;
        private AutoRemoveAndroidLoadingIndicator _loadingIndicator;
        /// <summary>
        /// Kept so the previous click handler can be unsubscribed before a new one is attached.
        /// </summary>
        private EventHandler buttonClickHandler;

        public AndroidActivityIndicator(Context context) : base(context)
        {
            Initialize();
        }

        public AndroidActivityIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AndroidActivityIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Inflates with attachToRoot set to true, so the layout's views become children of
            // this FrameLayout and the FindViewById calls below can locate them.
            LayoutInflater.From(Context).Inflate(Resource.Layout.view_loadingErrorIndicator, this, true);

            loadingIndicatorContainer = FindViewById<FrameLayout>(Resource.Id.frameLayout_loadingErrorIndicator_loadingIndicator);
            logo = FindViewById<ImageView>(Resource.Id.imageview_loadingErrorIndicator_logo);

            SetupMessage();
            SetupButton();
        }

        private void SetupButton()
        {
            button = FindViewById<Button>(Resource.Id.button_loadingErrorIndicator_action);
            button.Text = Jalvenex.Shared.Strings.BackToLoginButton;
            button.Typeface = Utils.Font.SemiBold(Context);
            var buttonDrawable = Context.GetDrawable(Resource.Drawable.ic_arrow_back_black_24dp);
            buttonDrawable.AdjustColorFilter(Jalvenex.Core.Utils.ColorUtility.ColorUtility.Blue.ToAndroid());
            button.SetCompoundDrawablesWithIntrinsicBounds(buttonDrawable, null, null, null);
        }

        private void SetupMessage()
        {
            message = FindViewById<TextView>(Resource.Id.textview_loadingErrorIndicator_message);
            message.Typeface = Utils.Font.Regular(Context);
        }

        /// <summary>
        /// Creates the indicator on first use and re-adds it to the container whenever it has no
        /// parent, because it detaches itself after hiding; every read of this property may
        /// therefore attach it.
        /// </summary>
        private AutoRemoveAndroidLoadingIndicator LoadingIndicator
        {
            get
            {
                if (_loadingIndicator == null)
                {
                    _loadingIndicator = new AutoRemoveAndroidLoadingIndicator(Context, SizeInDp);
                }
                if (_loadingIndicator.Parent == null)
                {
                    loadingIndicatorContainer.AddView(_loadingIndicator);
                }
                return _loadingIndicator;
            }
        }

        public void SetLoading(bool shouldBeLoading, bool animated = true)
        {
            // Repeated calls with the same state do nothing, which keeps a fade that is already
            // running from being restarted.
            if (shouldBeLoading != currentlyLoading)
            {
                LoadingIndicator.ShowView(shouldBeLoading, animated);

                Visibility = shouldBeLoading ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                if (!shouldBeLoading)
                {
                    message.Visibility = Android.Views.ViewStates.Gone;
                    logo.Visibility = Android.Views.ViewStates.Gone;
                    button.Visibility = Android.Views.ViewStates.Gone;
                }
                currentlyLoading = shouldBeLoading;
            }

        }

        /// <summary>
        /// Reapplies the stored loading state without animation and without the change check that
        /// SetLoading uses.
        /// </summary>
        public void SyncUI()
        {
            LoadingIndicator.ShowView(currentlyLoading, false);

            Visibility = currentlyLoading ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            if (!currentlyLoading)
            {
                message.Visibility = Android.Views.ViewStates.Gone;
                logo.Visibility = Android.Views.ViewStates.Gone;
                button.Visibility = Android.Views.ViewStates.Gone;
            }

        }

        public void SetLoadingWithLoadingMessage(bool shouldBeLoading, string messageWhileLoading, bool animated = true, GravityFlags textGravity = GravityFlags.Left)
        {
            SetMessageDisplayedWhileLoading(messageWhileLoading, textGravity);
            SetLoading(shouldBeLoading, animated);
        }

        /// <summary>
        /// Hides the spinner at once and shows the message and the button, but leaves
        /// currentlyLoading unchanged, so SetLoading still compares against the state from before
        /// this call.
        /// </summary>
        public void ShowMessage(string errorMessage, string buttonText, Action buttonAction, GravityFlags textGravity = GravityFlags.Left, int buttonIconDrawable = -1)
        {
            LoadingIndicator.ShowView(false, false);

            Visibility = Android.Views.ViewStates.Visible;
            SetMessage(errorMessage, textGravity);
            SetButton(buttonText, buttonAction, buttonIconDrawable);
        }

        /// <summary>
        /// Resets the stored state to not loading and hides the whole overlay; the text is cleared
        /// through SetMessage, which marks the message and logo visible inside the now hidden
        /// container.
        /// </summary>
        public void HideMessage()
        {
            currentlyLoading = false;
            SetMessage(string.Empty);
            button.Visibility = Android.Views.ViewStates.Gone;
            Visibility = Android.Views.ViewStates.Gone;
        }

        /// <summary>
        /// A null or empty message hides the text and the logo; any other message is shown together
        /// with the logo.
        /// </summary>
        private void SetMessageDisplayedWhileLoading(string message, GravityFlags textGravity)
        {
            if (string.IsNullOrEmpty(message))
            {
                this.message.Text = String.Empty;
                this.message.Visibility = Android.Views.ViewStates.Gone;
                logo.Visibility = Android.Views.ViewStates.Gone;
            }
            else
            {
                SetMessage(message, textGravity);
            }

        }

        private void SetMessage(string message, GravityFlags textGravity = GravityFlags.Left)
        {
            logo.Visibility = Android.Views.ViewStates.Visible;
            this.message.Visibility = Android.Views.ViewStates.Visible;
            this.message.Text = message;
            this.message.Gravity = textGravity;
        }

        private void SetButton(string buttonText, Action buttonAction, int leftButtonIconDrawable)
        {
            button.Visibility = Android.Views.ViewStates.Visible;
            button.Text = buttonText;

            // A value of -1 means no new icon, so the button keeps whichever left drawable it
            // already had, which is initially the tinted back arrow from SetupButton.
            if (leftButtonIconDrawable != -1)
            {
                var buttonDrawable = Context.GetDrawable(leftButtonIconDrawable);
                button.SetCompoundDrawablesWithIntrinsicBounds(buttonDrawable, null, null, null);
            }

            // Removing the old handler first means that a click runs only the latest action, not
            // every action passed in so far.
            if (buttonClickHandler != null)
            {
                button.Click -= buttonClickHandler;
            }

            buttonClickHandler = (sender, e) =>
            {
                buttonAction();
            };
            button.Click += buttonClickHandler;
        }


        #endregion
    }
}
