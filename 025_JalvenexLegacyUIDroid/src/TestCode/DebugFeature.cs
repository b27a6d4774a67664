/*
 * Builds a developer debug menu for an activity and carries out the entry the tester taps.
 * ShowDebugFeaturesDialog stores the activity and fills menuItems. SetSelectedDebugFeature later
 * maps the tapped position back to a title and compares it with each known title to pick the
 * action, so it relies on that earlier call. Some entries open follow-up dialogs that change
 * ChaosMonkey's error preset or debug feature flags, or publish messages on the shared
 * IMessageHub. A separate dialog lets the tester edit a case notification payload and publish it
 * as a local notification message.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using AndroidX.AppCompat.App;
using Jalvenex.Shared;
using Jalvenex.Shared.Cases.Notifications;
using Jalvenex.Shared.Contracts;
using Jalvenex.Shared.Debug;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Notifications.Firebase;
using Jalvenex.Shared.User.Session;
using Easy.MessageHub;
using PlatformSDK.Core.Debug;
using PlatformSDK.Droid.Extensions;
using System.Linq;
using Android.App;
using Android.Widget;
using Jalvenex.LegacyUI.Droid.Utils;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Jalvenex.LegacyUI.Droid.TestCode
{
    public class DebugFeature
    {

        /// <summary>
        /// Each value becomes one fixed menu entry, in declaration order, ahead of the
        /// module-dependent and trailing entries.
        /// </summary>
        public enum ActionType
        {
            ClearErrors,
            LoadingIndicatorWithError,
            TestCrash
        }

        private const string GenerateTestCrashTitle = "Generate test crash";

        /// <summary>
        /// Both titles embed current state and are rebuilt on every read, so a click compares
        /// against a fresh value that matches only while the preset or container is unchanged since
        /// the menu was built.
        /// </summary>
        private string ErrorsTitle => $"Error Preset: {ChaosMonkey.DebugPreset}";
        private string DataTitle => $"Data: {Dependency.ActiveContainer}";

        /// <summary>
        /// Titles in display order; the dialog's click position indexes into this list.
        /// </summary>
        private List<string> menuItems;
        /// <summary>
        /// Set by ShowDebugFeaturesDialog and used by later click handlers to start activities and
        /// build dialogs.
        /// </summary>
        private AppCompatActivity _activity;


        /// <summary>
        /// Maps an action to the exact title used both to build the menu and to match a click; an
        /// undefined value such as (ActionType)7 throws NotImplementedException.
        /// </summary>
        public string GetActionName(ActionType type)
        {
            switch (type)
            {
                case ActionType.ClearErrors:
                    return "Clear Errors";
                case ActionType.LoadingIndicatorWithError:
                    return "Loading Indicator With Error";
                case ActionType.TestCrash:
                    return GenerateTestCrashTitle;
                default:
                    throw new NotImplementedException( $"This {typeof(ActionType)}={type} is not defined in DebugFeature.GetActionName" );
            }
        }

        public void ShowDebugFeaturesDialog(AppCompatActivity activity, string screenTitle)
        {
            _activity = activity;
            var dialog = new AlertDialog.Builder(activity);

            // The screen title selects which module's optional features are offered.
            var currentModule = FeatureTypeExtensions.GetModule(screenTitle);

            menuItems = GetAllItems(currentModule);
            // Fixed entries follow the action and module entries: when the module contains the
            // session reload feature the menu has 7 items, otherwise 6.
            menuItems.Add(DataTitle);
            menuItems.Add(ErrorsTitle);
            menuItems.Add("Expire refresh token");
            dialog.SetItems(menuItems.ToArray(), SetSelectedDebugFeature);
            dialog.SetNegativeButton("CANCEL", (_, _) => { });
            dialog.Show();
        }

        /// <summary>
        /// Collects one title per ActionType, then adds the session reload toggle only if the
        /// current module lists that feature.
        /// </summary>
        private List<string> GetAllItems(DebugConfigurationAdapter.DebugFeatureModule currentModule)
        {
            List<string> items = new List<string>();
            foreach(var actionType in Enum.GetValues(typeof(ActionType)))
            {
                items.Add(GetActionName((ActionType)actionType));
            }
            if(currentModule.Contains(DebugConfigurationAdapter.FeatureType.AutomaticReloadWhenSessionIsExpired))
            {
                var debugFeatureTitle = DebugConfigurationAdapter.GetFeatureName(DebugConfigurationAdapter.FeatureType.AutomaticReloadWhenSessionIsExpired);
                items.Add(debugFeatureTitle);
            }

            return items;
        }

        /// <summary>
        /// Shows the generic error pop-up with shared strings; reached from the "Error Popup"
        /// choice of the error selection dialog.
        /// </summary>
        private void ShowErrorPopUp(AppCompatActivity activity)
        {
            PopUpsHelper popUpsHelper = new PopUpsHelper(activity);
            popUpsHelper.ShowErrorPopUp(
                Strings.GenericPopupErrorTitle,
                Strings.GenericPopupErrorContent,
                Strings.GenericPopupConfirmButtonTitle);
        }

        /// <summary>
        /// Asks for confirmation first; the confirming button's handler throws
        /// NotImplementedException, so the crash happens only after the tester agrees.
        /// </summary>
        private void GenerateTestCrash(AppCompatActivity activity)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(activity);
            alert.SetTitle("Generate test crash?");
            alert.SetPositiveButton(GenerateTestCrashTitle, (_, _) => throw new NotImplementedException("GenerateTestCrash"));
            alert.SetNegativeButton("CANCEL", (_, _) => { });
            alert.Show();
        }

        #region Case Notification Dialog 

        /// <summary>
        /// One payload instance lives as long as this object, so edits made in an earlier dialog
        /// appear again the next time it opens.
        /// </summary>
        Jalvenex.Shared.Cases.Notifications.CaseNotificationPayload dummyCaseNotificationPayload = Jalvenex.Shared.Cases.Notifications.CaseNotificationPayload.Default();

        /// <summary>
        /// Shows one text field per payload entry; on OK the fields are read back into the payload
        /// and a notification message is published with it.
        /// </summary>
        public void ShowCreateCaseNotificationDialog(Android.Content.Context context)
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(context);

            var layout = AddTextFields(context, dummyCaseNotificationPayload);
            alert.SetView(layout);

            alert.SetPositiveButton("OK", delegate
            {
                var payloadUpdatedValues = GetTextFields(layout);
                UpdatePayload(payloadUpdatedValues, dummyCaseNotificationPayload);

                TriggerLocalCaseNotification(dummyCaseNotificationPayload);
            });

            alert.SetNegativeButton("CANCEL", (_, _) => { });

            alert.Create().Show();
        }

        /// <summary>
        /// Wraps the payload in a FirebaseNotificationRequestMessage with a fixed title and body
        /// and publishes it on the resolved IMessageHub for its subscribers to handle.
        /// </summary>
        private void TriggerLocalCaseNotification(CaseNotificationPayload payload)
        {
            var message = new FirebaseNotificationRequestMessage(
            "Dummy Case Notification",
            "A new case action was performed!",
            payload
            );
            Dependency.Resolve<IMessageHub>()
                .Publish(message);
        }

        /// <summary>
        /// Each field's Tag and Hint hold the entry's key and its Text the current value; the Tag
        /// is how UpdatePayload maps a field back to its key.
        /// </summary>
        private LinearLayout AddTextFields(Context context, CaseNotificationPayload payload)
        {
            LinearLayout layout = new LinearLayout(context);
            layout.Orientation = Orientation.Vertical;

            foreach (var item in payload)
            {
                EditText editTextField = new EditText(context);
                editTextField.Tag = item.Key;
                editTextField.Hint = item.Key;
                editTextField.Text = item.Value;
                layout.AddView(editTextField);
            }

            return layout;
        }

        /// <summary>
        /// Returns the EditText children in layout order, skipping any other view type.
        /// </summary>
        private EditText[] GetTextFields(LinearLayout layout)
        {
            List<EditText> textFields = new List<EditText>();

            for (int i = 0, count = layout.ChildCount; i < count; i++)
            {
                var child = layout.GetChildAt(i);
                if (child is EditText)
                {
                    textFields.Add((EditText)child);
                }
            }

            return textFields.ToArray();
        }

        /// <summary>
        /// Writes each field's text to the payload under its Tag key, except when the text equals
        /// the key itself; values left unchanged are written too.
        /// </summary>
        private void UpdatePayload(EditText[] fields, CaseNotificationPayload payload)
        {
            foreach (var field in fields)
            {
                var key = field.Tag.ToString();
                if (!field.Text.Equals(key))
                {
                    payload.Override(key, field.Text);
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles a tap in the main menu. An out-of-range position gives null from
        /// ElementAtOrDefault, which becomes an empty string that matches no title, so nothing
        /// happens. Each branch returns after acting, so at most one action runs.
        /// </summary>
        private void SetSelectedDebugFeature(object sender, DialogClickEventArgs eventArgs)
        {
            var itemTitle = menuItems.ElementAtOrDefault(eventArgs.Which) ?? "";


            if(itemTitle == GetActionName(ActionType.ClearErrors))
            {
                ChaosMonkey.DebugPreset = ChaosMonkey.Preset.None;
                return;
            }

            if(itemTitle == GetActionName(ActionType.LoadingIndicatorWithError))
            {
                var intent = new Intent(_activity, typeof(LoadingIndicatorWithErrorActivity));
                _activity.StartActivity(intent);
                return;
            }

            if(itemTitle == GetActionName(ActionType.TestCrash))
            {
                GenerateTestCrash(_activity);
                return;
            }

            // This title is present only when GetAllItems added it for the current module.
            if(itemTitle == DebugConfigurationAdapter.GetFeatureName(DebugConfigurationAdapter.FeatureType.AutomaticReloadWhenSessionIsExpired))
            {
                DebugConfigurationAdapter.ToggleDebugFeature(DebugConfigurationAdapter.FeatureType.AutomaticReloadWhenSessionIsExpired);
                return;
            }

            if(itemTitle == DataTitle)
            {
                // The sender is passed on so the follow-up dialog can take its context and hide
                // this menu.
                ShowDataSelectionDialog(sender);
                return;
            }

            if(itemTitle == ErrorsTitle)
            {
                ShowErrorSelectionDialog(sender);
                return;
            }
            // Hides the menu before publishing the RefreshTokenExpired session message on the
            // shared hub.
            if(itemTitle == "Expire refresh token")
            {
                (sender as AlertDialog)?.Hide();
                Dependency.Resolve<IMessageHub>().Publish(new UserSessionMessage(UserSessionEvent.RefreshTokenExpired));
                return;
            }

        }

        /// <summary>
        /// Lists every ContainerType by name; a tap parses the name back to the enum value. The
        /// parent menu is hidden after the new dialog is shown.
        /// </summary>
        private static void ShowDataSelectionDialog(object sender)
        {
            var alertDialog = (sender as AlertDialog);
            var dialog = new AlertDialog.Builder(alertDialog.Context);

            var containers = Enum.GetValues(typeof(Dependency.ContainerType)).Cast<Dependency.ContainerType>().ToArray();
            var titles = containers.Select(c => c.ToString()).ToArray();
            
            dialog.SetItems(titles, (senderParam, args) =>
            {
                // Picking RealData turns off the localization, no-internet and mock-data debug
                // features; other choices are not acted on here.
                Dependency.ContainerType selectedContainer = Enum.Parse<Dependency.ContainerType>(titles[args.Which]);
                if(selectedContainer == Dependency.ContainerType.RealData)
                {
                    DebugConfigurationAdapter.TurnOffDebugFeature(DebugConfigurationAdapter.FeatureType.LocalizationDebug);
                    DebugConfigurationAdapter.TurnOffDebugFeature(DebugConfigurationAdapter.FeatureType.NoInternet);
                    DebugConfigurationAdapter.TurnOffDebugFeature(DebugConfigurationAdapter.FeatureType.MockDataDebug);
                }
            });
            dialog.SetNegativeButton("Cancel", (senderParam, e) => { });
            dialog.Show();
            alertDialog.Hide();
        }

        private void ShowErrorSelectionDialog(object sender)
        {
            var alertDialog = (sender as AlertDialog);
            var dialog = new AlertDialog.Builder(alertDialog.Context);

            // titles has one more entry than errors: position 0 opens the error pop-up and
            // position n picks errors[n - 1], so tapping "No Data" (2) sets errors[1], which is
            // NoData.
            string[] titles = new string[] { "Error Popup", "No Internet", "No Data", "Fetch error", "Push error", "None" };
            var errors = new ChaosMonkey.Preset[] { ChaosMonkey.Preset.NoInternet, ChaosMonkey.Preset.NoData, ChaosMonkey.Preset.FetchDataError, ChaosMonkey.Preset.PushDataError, ChaosMonkey.Preset.None };
            dialog.SetItems(titles, (senderParam, args) =>
            {
                if(args.Which == 0)
                {
                    ShowErrorPopUp(_activity);
                    return;
                }
                ChaosMonkey.DebugPreset = errors[args.Which - 1];
            });
            dialog.SetNegativeButton("Cancel", (senderParam, e) => { });
            dialog.Show();
            alertDialog.Hide();
        }
    }
}
