using Android.Content;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PlatformSDK.Droid.Config
{
	/// <summary>
	/// Implementation of <see cref="RuntimeConfigurator"/> and <see cref="IDisposable"/> that uses <see cref="ISharedPreferences"/> to store configuration values.
	/// Initializes with default values and overrides them if necessary.
	/// </summary>
	public class SharedPreferencesConfigurator : RuntimeConfigurator, IDisposable
	{
		/// <summary>
		/// All values live in one private preferences file under this name; OverrideConfig deletes
		/// and recreates it on reset.
		/// </summary>
		private const string PrefsName = "SharedPreferencesConfigurator";
		private readonly WeakReferenceEx<Context> contextWeak;
		private readonly IDefaultConfigReader defaultConfigReader;
		private ISharedPreferences prefs;
		// Opened on first use too: startup reads settings while SetupAsync still runs in the background.
		private ISharedPreferences preferences { get => prefs ??= Context.GetSharedPreferences(PrefsName, FileCreationMode.Private); set => prefs = value; }
		private const int UndefinedVersion = -1;

		private Context Context => contextWeak.Value;

		public SharedPreferencesConfigurator(Context context, IDefaultConfigReader defaultConfigReader)
		{
			this.defaultConfigReader = defaultConfigReader;
			contextWeak = WeakReferenceEx.Create(context);
		}

		public Task SetupAsync()
		{
			return Task.Run(() =>
			{
				preferences = Context.GetSharedPreferences(PrefsName, FileCreationMode.Private);

				// if preferences are empty we have to override with the default values
				var meta = defaultConfigReader.GetMetadata();

				// A missing "version" key means defaults were never written, so they are copied in
				// without deleting anything.
				var version = preferences.GetInt(ConfigMetadata.VersionKey, UndefinedVersion);
				if (version == UndefinedVersion)
				{
					var props = defaultConfigReader.GetProperties();
					OverrideConfig(meta, props, reset: false);
				}
				else
				{
					// properties should be overriden if we have a newer version either it is required because server asks for that 
					if (meta.Version > version || meta.Reset)
					{
						var props = defaultConfigReader.GetProperties();
						OverrideConfig(meta, props, reset: true);
					}
				}
			});
		}

		public string GetSetting(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException("Key cannot be null or empty");
			}

			// Returns an empty string, not null, for an unknown key.
			return preferences.GetString(key, string.Empty);
		}

		public void SetSetting(string key, string value)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException("Key cannot be null or empty");
			}

			// Commit writes synchronously, so the value is on disk before the method returns.
			using var editor = preferences.Edit();
			editor.PutString(key, value);
			editor.Commit();
		}

		public long GetLong(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException("Key cannot be null or empty");
			}

			// An unknown key reads as 0, the same as a stored zero.
			return preferences.GetLong(key, 0);
		}

		public void SetLong(string key, long value)
		{
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentException("Key cannot be null or empty");
			}

			using var editor = preferences.Edit();
			editor.PutLong(key, value);
			editor.Commit();
		}

		public void Dispose()
		{
			preferences.Dispose();
		}

		private void OverrideConfig(ConfigMetadata meta, Dictionary<string, string> props, bool reset)
		{
			if (reset)
			{
				// The file is deleted before being reopened so keys absent from the new defaults
				// do not survive.
				Context.DeleteSharedPreferences(PrefsName);
				preferences = Context.GetSharedPreferences(PrefsName, FileCreationMode.Private);
			}

			using var editor = preferences.Edit();
			// Metadata keys share the file with settings, so a property named "version", "id" or
			// "reset" would overwrite them.
			editor.PutInt(ConfigMetadata.VersionKey, meta.Version);
			editor.PutString(ConfigMetadata.ConfigIdKey, meta.ConfigId);
			editor.PutBoolean(ConfigMetadata.ResetKey, meta.Reset);

			// props can be null as well, we might use this function just to update metadata
			if (props != null)
			{
				foreach (var p in props)
				{
					editor.PutString(p.Key, p.Value);
				}
			}
			editor.Commit();
		}
	}
}
