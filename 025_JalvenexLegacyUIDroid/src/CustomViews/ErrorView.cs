/*
 * Shows a full-area error state made of a title, a message, an optional image and a try-again
 * button, all inflated from one layout into this vertical, centered LinearLayout. Callers set
 * either Exception, which is converted to an error type, or ErrorType directly. The ErrorType
 * setter then fills the title and message through ErrorMapper, picks the image and decides whether
 * the button shows. Button clicks are forwarded through OnRefreshClicked, so callers subscribe
 * there and not on the button.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Jalvenex.Shared;
using static Jalvenex.Shared.Constants.Global;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Utils;
using PlatformSDK.Core.Refactor;
using static _Microsoft.Android.Resource.Designer.Resource;

namespace Jalvenex.LegacyUI.Droid.CustomViews
{
    public class ErrorView : LinearLayout, IAndroidErrorView
    {
        private TextView titleView;
        private TextView messageView;
        private ImageView imageView;
        private Button tryAgainButton;

        /// <summary>
        /// Raised with the button as sender each time try again is tapped; nothing is raised when
        /// no handler is attached.
        /// </summary>
        public event EventHandler OnRefreshClicked;

        #region Constructors
        public ErrorView(Context context) : base(context)
        {
            Initialize();
        }

        public ErrorView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ErrorView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }
        #endregion

        /// <summary>
        /// Every constructor runs this, so the view works whether it is built in code or inflated
        /// from XML. Inflating with attachToRoot true makes the layout's children children of this
        /// view, which is why the FindViewById lookups that follow succeed.
        /// </summary>
        private void Initialize()
        {
            SetGravity(GravityFlags.Center);
            Orientation = Orientation.Vertical;

            LayoutInflater.From(Context).Inflate(Resource.Layout.view_generic_error, this, true);
            titleView = FindViewById<TextView>(Resource.Id.tv_genericerror_title);
            messageView = FindViewById<TextView>(Resource.Id.tv_genericerror_message);
            imageView = FindViewById<ImageView>(Resource.Id.iv_genericerror_image);
            tryAgainButton = FindViewById<Button>(Resource.Id.btn_genericerror_tryagain);

            tryAgainButton.Text = Strings.button_try_again.ToUpper();
            tryAgainButton.Click += (sender, e) => OnRefreshClicked?.Invoke(sender, e);

            SetupContentDescriptions();
        }

        private void SetupContentDescriptions()
        {
            titleView.ContentDescription = AccessibilityId.ErrorView.Title;
            messageView.ContentDescription = AccessibilityId.ErrorView.Message;
            imageView.ContentDescription = AccessibilityId.ErrorView.Image;
            tryAgainButton.ContentDescription = AccessibilityId.ErrorView.TryAgain;
        }

        /// <summary>
        /// Maps an error type to its drawable. -1 marks types with no image, and in that case
        /// ErrorType hides the image view instead of loading anything.
        /// </summary>
        private int GetImageResourceId(ViewError.Type type)
        {
            return type switch
            {
                ViewError.Type.NoData => Drawable.ic_no_data_error,
                ViewError.Type.NoInternet => Drawable.ic_no_internet_error,
                ViewError.Type.Unexpected => Drawable.ic_system_error,
                ViewError.Type.Forbidden => Drawable.ic_access_denied,
                _ => -1,
            };
        }

        #region IErrorView Implementation
        public int ImageResourceId
        {
            set => imageView.SetImageResource(value);
        }

        public string Title
        {
            set => titleView.Text = value;
        }

        public string Message
        {
            set
            {
                messageView.Text = value;
                // Hides the message line for null or empty text so it takes no space; for example,
                // when the mapped text is empty, only the title, image and button remain.
                messageView.Visibility = string.IsNullOrEmpty(value) ? ViewStates.Gone : ViewStates.Visible;
            }
        }

        string IAndroidErrorView.Tag
        {
            set => Tag = value;
        }

        public Exception Exception
        {
            // Converts the exception with ToViewErrorType and goes through the ErrorType setter,
            // so both entry points update the view the same way.
            set => ErrorType = value.ToViewErrorType();
        }

        public ViewError.Type ErrorType
        {
            get => errorType;
            set
            {
                errorType = value;

                Title = ErrorMapper.GetErrorTitle(value);
                Message = ErrorMapper.GetErrorText(value);
                if (GetImageResourceId(value) != -1)
                {
                    ImageResourceId = GetImageResourceId(value);
                    imageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    imageView.Visibility = ViewStates.Gone;
                }
                // Only NoInternet and Forbidden offer a retry; every other type, including NoData
                // and Unexpected, hides the button.
                tryAgainButton.Visibility = GetTryAgainViewState(errorType);
            }
        }

        private ViewStates GetTryAgainViewState(ViewError.Type type)
        {
            return type switch
            {
                ViewError.Type.NoInternet => ViewStates.Visible,
                ViewError.Type.Forbidden => ViewStates.Visible,
                _ => ViewStates.Gone,
            };
        }

        private ViewError.Type errorType;

        public ErrorView AsView()
        {
            return this;
        }
        #endregion

    }
}
