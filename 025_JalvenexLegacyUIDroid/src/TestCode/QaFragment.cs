/*
 * Builds the QA options screen and ties each control to a debug global. The error spinner sets
 * ChaosMonkey.DebugPreset, and the environment spinner sets the selected environment plus the
 * runtime service name and base URL. One switch sets the default-client flag, and another sets the
 * autofill flag, which is persisted through the preferences wrapper. OnCreateView must run before
 * OnViewCreated, because it creates the wrapper and resolves the configurator. While started, the
 * fragment listens for preference changes and moves the environment spinner when the stored
 * environment name changes. Switch and environment changes also call the optional onOptionsChanged
 * callback.
 */
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PlatformSDK.Core;
using System;
using System.Collections.Generic;
using Environment = PlatformSDK.Core.Environment;
using System.Linq;
using PlatformSDK.Core.Config;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.Utils;
using Jalvenex.Shared.DependencyInjection;
using static Android.Widget.CompoundButton;
using Jalvenex.Shared.Debug;
using static Jalvenex.Shared.Debug.ChaosMonkey;

namespace Jalvenex.LegacyUI.Droid.TestCode
{
    using Global = Jalvenex.Shared.Constants.Global;
    public class QaFragment : Fragment,
        ISharedPreferencesOnSharedPreferenceChangeListener
    {
        QaConfigurationPreferences qaConfigurationPrefs;
        RuntimeConfigurator runtimeConfigurator;
        /// <summary>
        /// Set by the environment spinner's first ItemSelected event, which Android raises for the
        /// initial selection rather than a user choice. That first event therefore does not rewrite
        /// the runtime settings.
        /// </summary>
        bool itemSelectedHasBeenCalled = false;

        Spinner environmentSpinner;
        Spinner errorSpinner;

        EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs> environmentSelectedEventHandler;
        EventHandler<Android.Widget.AdapterView.ItemSelectedEventArgs> errorSelectedEventHandler;

        private readonly Action onOptionsChanged;

        /// <summary>
        /// Android recreates fragments through the parameterless constructor. Such an instance has
        /// no callback, which is why every call uses ?.Invoke.
        /// </summary>
        public QaFragment() { }

        public QaFragment(Action onOptionsChanged)
        {
            this.onOptionsChanged = onOptionsChanged;
        }

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            // Both are created here so they exist before OnViewCreated and the OnStart listener
            // use them.
            qaConfigurationPrefs = QaConfigurationPreferences.From(Activity);
            runtimeConfigurator = Dependency.Resolve<RuntimeConfigurator>();
            return LayoutInflater.From(Context).Inflate(
                Resource.Layout.fragment_qa,
                container,
                false);
        }

        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            //Error Selection
            List<Preset> presets = Enum.GetValues(typeof(Preset))
                .OfType<Preset>()
                .ToList();
            var errorAdapter = new ArrayAdapter<Preset>(Activity,
                Android.Resource.Layout.SimpleListItem1,
                presets);
            // Preselects the current preset; the handler below writes each chosen position back to
            // the global.
            int errorDefaultIndex = presets.IndexOf(ChaosMonkey.DebugPreset);

            errorSpinner = view.FindViewById<Spinner>(Resource.Id.spinner_error_selection);
            errorSpinner.Adapter = errorAdapter;
            errorSpinner.SetSelection(errorDefaultIndex);
            errorSpinner.ContentDescription = "Login-QaOptions-ErrorDropDown";

            errorSelectedEventHandler = (sender, args) => {
                ChaosMonkey.DebugPreset = errorAdapter.GetItem(args.Position);
            };
            errorSpinner.ItemSelected += errorSelectedEventHandler;

            InitEnviromentSpinner(view);

            //Default
            var defaultSwitch = view.FindViewById<Switch>(Resource.Id.switch_default_user);
            defaultSwitch.Checked = Global.DEBUG_UseDefaultClient;
            defaultSwitch.CheckedChange += (sender, args) => {
                Global.DEBUG_UseDefaultClient = args.IsChecked;
                onOptionsChanged?.Invoke();
            };

            var autofillCredentialsSwitch = view.FindViewById<Switch>(Resource.Id.switch_default_autofillCredentials);
            autofillCredentialsSwitch.Checked = qaConfigurationPrefs.ShouldAutofillCredentials();
            // Copies the persisted flag into the global when the view is created, so the global
            // matches the switch before the user touches it.
            Global.Debug.AutofillCredentials = autofillCredentialsSwitch.Checked;
            autofillCredentialsSwitch.CheckedChange += (sender, args) => {
                qaConfigurationPrefs.SetAutofillCredentials(args.IsChecked);
                onOptionsChanged?.Invoke();
            };

            // Version Number
            TextView textView = view.FindViewById<TextView>(Resource.Id.qa_fragment_version_textview);
            textView.Gravity = GravityFlags.CenterHorizontal;
            textView.Text = AppVersionUtil.AppVersionHistory;
        }

        void InitEnviromentSpinner(View view)
        {
            List<Environment> states = DebugPresetRemotes.EnvironmentsList;
            // Example: if the runtime service-name setting equals one environment's Name, that
            // environment is preselected. If it matches none, DefaultEnvironment is used. Either
            // way it immediately becomes the selected environment.
            var currentServiceName = runtimeConfigurator.GetSetting(ConfigKeys.BaseServiceNameKey);
            Environment defaultSelection =
                states.FirstOrDefault(t => t.Name == currentServiceName)
                ?? DebugPresetRemotes.DefaultEnvironment;
            DebugPresetRemotes.SelectedEnvironment = defaultSelection;
            var adapter = new EnvironmentAdapter(Activity, states);
            // The list is the same one given to the adapter, so this is the spinner position of
            // the default selection.
            int defaultIndex = DebugPresetRemotes.EnvironmentsList.IndexOf(defaultSelection);

            environmentSpinner = view.FindViewById<Spinner>(Resource.Id.spinner_environment_selection);
            environmentSpinner.Adapter = adapter;
            environmentSpinner.SetSelection(defaultIndex);
            environmentSpinner.ContentDescription = "Login-QaOptions-EnvironmentDropDown";

            environmentSelectedEventHandler = (sender, args) => {
                // The first event only sets the flag. Later events store the environment and write
                // both its name and its server root into the runtime configuration.
                if (itemSelectedHasBeenCalled)
                {
                    Environment env = adapter.GetItem(args.Position);
                    DebugPresetRemotes.SelectedEnvironment = env;
                    runtimeConfigurator.SetSetting(ConfigKeys.BaseServiceNameKey, env.Name);
                    runtimeConfigurator.SetSetting(ConfigKeys.BaseUrlKey, env.ServerRoot);
                }
                itemSelectedHasBeenCalled = true;
                // Runs on every event, including the skipped first one.
                onOptionsChanged?.Invoke();
            };
            environmentSpinner.ItemSelected += environmentSelectedEventHandler;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Paired with the unregister in OnStop, so preference changes reach this fragment only
            // while it is started.
            qaConfigurationPrefs
                .GetPrefs()
                .RegisterOnSharedPreferenceChangeListener(this);
        }

        public override void OnStop()
        {
            qaConfigurationPrefs
                .GetPrefs()
                .UnregisterOnSharedPreferenceChangeListener(this);
            base.OnStop();
        }

        public void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
        {
            // Reacts only to the environment-name key, which SetEnvironment writes.
            bool isEnvironmentSettingChange = key == QaConfigurationPreferences.EnvironmentNameKey;
            bool canManuallyChangePrefs =
                environmentSelectedEventHandler != null;
            if (isEnvironmentSettingChange && canManuallyChangePrefs)
            {
                environmentSpinner.ItemSelected -= environmentSelectedEventHandler;
                // This new wrapper reads the same preferences file as qaConfigurationPrefs.
                QaConfigurationPreferences qaPrefs = QaConfigurationPreferences.From(Activity);
                // Reads the stored name, falling back to the current selection, and throws if that
                // name is not in EnvironmentsList. Its index then becomes the new spinner
                // position.
                Environment env = qaPrefs.GetEnvironment();
                environmentSpinner.SetSelection(DebugPresetRemotes.EnvironmentsList.IndexOf(env));
                environmentSpinner.ItemSelected += environmentSelectedEventHandler;
            }
        }
    }
}
