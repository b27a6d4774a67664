/*
 * Wraps a private shared-preferences file that holds QA choices as strings: the selected
 * environment's name, the last registered environment's name and the autofill-credentials flag.
 * Setters update the matching in-memory debug global and then commit the string. Getters fall back
 * to those globals when nothing is stored. Environments are stored by name and looked up again in
 * the preset list on read.
 */
using System;
using Android.Content;
using PlatformSDK.Core;
using Jalvenex.Shared.Constants;
using Environment = PlatformSDK.Core.Environment;
using System.Linq;

namespace Jalvenex.LegacyUI.Droid.TestCode
{
    using Global = Jalvenex.Shared.Constants.Global;
    public class QaConfigurationPreferences
    {
        const string LastRegisteredEnvironmentKey= "LastRegisteredEnvironmentKey";
        const string preferencesKey = "foresee_prefs";
        public const string EnvironmentNameKey = "pref_environment";
        public const string ShouldAutofillCredentialsKey = "shouldAutofillCredentials";
        private readonly ISharedPreferences prefs;
        private QaConfigurationPreferences(Context context)
        {
            prefs = context.GetSharedPreferences(preferencesKey, FileCreationMode.Private);
        }

        /// <summary>
        /// Each call creates a new wrapper, but all of them read the same named file, so values
        /// committed through one are visible to the others.
        /// </summary>
        public static QaConfigurationPreferences From(Context context) =>
            new QaConfigurationPreferences(context);

        public ISharedPreferences GetPrefs() => prefs;

        public Environment GetEnvironment()
        {
            // With nothing stored yet, the currently selected environment's name is the default,
            // so the result matches the in-memory selection.
            string environmentValue = GetStringByKey(EnvironmentNameKey, DebugPresetRemotes.SelectedEnvironment.Name);
            return GetEnvironmentByName(environmentValue);
        }

        public void SetEnvironment(Environment environment)
        {
            DebugPresetRemotes.SelectedEnvironment = environment;
            SetStringByKey(EnvironmentNameKey, environment.Name);
        }

        public Environment GetLastRegisteredEnvironment()
        {
            string environmentValue = GetStringByKey(LastRegisteredEnvironmentKey, DebugPresetRemotes.SelectedEnvironment.Name);
            return GetEnvironmentByName(environmentValue);
        }

        public void SetLastRegisteredEnvironment(Environment environment)
        {
            SetStringByKey(LastRegisteredEnvironmentKey, environment.Name);
        }

        public bool ShouldAutofillCredentials()
        {
            // Example: a stored "True" parses to true, while any unparseable text leaves the out
            // value false, so the method returns false.
            string defaultString = Global.Debug.AutofillCredentials ? bool.TrueString : bool.FalseString;
            string optionsValue = GetStringByKey(ShouldAutofillCredentialsKey, defaultString);
            bool.TryParse(optionsValue, out bool autofillBool);
            return autofillBool;
        }

        public void SetAutofillCredentials(bool shouldFill)
        {
            Global.Debug.AutofillCredentials = shouldFill;
            SetStringByKey(ShouldAutofillCredentialsKey, shouldFill.ToString());
        }

        void SetStringByKey(string key, string value)
        {
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString(key, value);
            // Commit writes synchronously and notifies registered change listeners of the key.
            editor.Commit();
        }

        string GetStringByKey(string key, string defValue) => prefs.GetString(key, defValue);

        /// <summary>
        /// First throws InvalidOperationException when no environment has the name, for example
        /// when a stored name is not in the current list.
        /// </summary>
        Environment GetEnvironmentByName(string name) => DebugPresetRemotes
            .EnvironmentsList
            .First(env => env.Name.Equals(name));
    }
}
