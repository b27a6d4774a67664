/*
 * Hides the soft keyboard for a view's window. When that fails with a NullReferenceException, it
 * reports to Crashlytics which of the pieces involved were null. Other exceptions are not caught.
 */
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Jalvenex.Shared.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalvenex.Shared.Analytics;
using Java.Lang;
using PlatformSDK.Core.Network;

namespace Jalvenex.LegacyUI.Droid.Services
{
#pragma warning disable CA1822 // Mark members as static

    /// <summary>
    /// This service hides the virtual(soft) keyboard of Android devices given the activity context and view.
    /// </summary>
    public class HideKeyboardService
    {
        public HideKeyboardService()
        {
        }
        const string HIDE_KEYBOARD_ERROR_KEY = "HideKeyboard";

        /// <summary>
        /// Hides the keyboard.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="view">View.</param>
        /// <param name="source">Source.</param>
        public void HideKeyboard(Context context, View view, string source)
        {
            // Declared outside the try so the catch block can report whether each one was
            // obtained.
            InputMethodManager imm = null;
            Java.Lang.Object inputMethodService = null; 
            try
            {
                inputMethodService = context.GetSystemService(Context.InputMethodService);
                imm = (InputMethodManager)inputMethodService;
                imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }
            catch (NullReferenceException nullReferenceException)
            {

                // Any of three can be the cause: a null context, a null service (the cast then
                // yields null and the call on it throws), or a null view.
                Dictionary<string, string> data = new Dictionary<string, string>
                {
                    { "inputMethodService", inputMethodService == null ? "IS_NULL" : "IS_SET" },
                    { "inputManager", imm == null ? "IS_NULL" : "IS_SET" },
                    { "view", view == null ? "IS_NULL" : "IS_SET" }
                };

                // Example: source "Login" gives the key
                // "Login_HideKeyboard_NullReferenceException", with a value joined as "name state"
                // pairs such as "inputMethodService IS_SET,inputManager IS_SET,view IS_NULL".
                string errorKey = source + "_" + HIDE_KEYBOARD_ERROR_KEY + "_" + nameof(NullReferenceException);

                string value = string.Join(",", data.Select(k => k.Key + " " + k.Value).ToArray<string>());
              
              // Custom values are set before ReportError so they go out with this report; if no
              // service resolves, reporting is skipped.
              CrashlyticsService crashlyticsService = Dependency.Resolve<CrashlyticsService>();
              crashlyticsService?.SetCustomValue(errorKey, value);
              crashlyticsService?.SetCustomValue("networkType", ReachabilityListener.CurrentNetwork.ToString());
              crashlyticsService?.ReportError(nullReferenceException);
            }
            
        }
    }
}
