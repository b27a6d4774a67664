/*
 * Shows a single-button error dialog built from the popup_error_view layout and reports its
 * opening and closing to the analytics screen tracker. The dialog and its button stay in fields
 * between ShowErrorPopUp and the click handler. That handler dismisses the dialog, unhooks itself
 * and clears both fields.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Jalvenex.Shared.DependencyInjection;
using PlatformSDK.Core.Analytics;

namespace Jalvenex.LegacyUI.Droid.Utils
{
    public class PopUpsHelper
    {
        Context context;
        Button button;
        /// <summary>
        /// Holds one dialog at a time: showing another before the button is clicked replaces these
        /// references.
        /// </summary>
        AlertDialog alertDialog;

        public PopUpsHelper(Context context)
        {
            this.context = context;
        }

        public void ShowErrorPopUp(string title, string content, string buttonTitle)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.popup_error_view, null);

            TextView popUpTitle = (TextView)view.FindViewById(Resource.Id.error_popup_title);
            TextView popUpContent = (TextView)view.FindViewById(Resource.Id.error_popup_content);
            button = (Button)view.FindViewById(Resource.Id.error_popup_confirm_button);

            popUpTitle.Text = title;
            popUpContent.Text = content;
            button.Text = buttonTitle;

            AlertDialog.Builder builder = new AlertDialog.Builder(context);
            builder.SetView(view);

            alertDialog = builder.Create();
            button.Click += Button_Click;
            alertDialog.Show();

            Dependency.Resolve<AnalyticsScreenTracker>().TrackScreen(GetType(), "Popup");
        }

        void Button_Click(object sender, System.EventArgs e)
        {
            alertDialog.Dismiss();
            // Unhooking here keeps the handler from staying attached to the discarded button.
            button.Click -= Button_Click;

            Dependency.Resolve<AnalyticsScreenTracker>().TrackRecentScreenClosed();

            alertDialog = null;
            button = null;
        }
    }
}
