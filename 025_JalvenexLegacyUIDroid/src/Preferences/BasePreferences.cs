/*
 * Base for settings stores backed by one private SharedPreferences file, which defaults to the
 * name in the constant below. Each save opens its own editor and commits it. Each read goes to the
 * file with the caller's default.
 */
using System.Collections.Generic;
using Android.Content;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.LegacyUI.Droid.Preferences
{
    public class BasePreferences
    {
        const string USER_SETTINGS_AND_PREFERENCES_FILE_NAME = "USER_SETTINGS_AND_PREFERENCES";

        protected readonly string fileName;
        protected readonly WeakReferenceEx<Context> weakContext;

        protected Context Context => weakContext.Value;

        protected BasePreferences(Context context) : this(context, USER_SETTINGS_AND_PREFERENCES_FILE_NAME)
        {
        }

        protected BasePreferences(Context context, string fileName)
        {
            weakContext = WeakReferenceEx.Create(context);
            this.fileName = fileName;
        }

        protected ISharedPreferences GetPreferences()
        {
            return Context.GetSharedPreferences(fileName, FileCreationMode.Private);
        }

        protected ISharedPreferencesEditor GetEditor()
        {
            return GetPreferences().Edit();
        }

        protected void SaveBoolean(string key, bool flag)
        {
            var editor = GetEditor();
            editor.PutBoolean(key, flag);
            // Commit writes to disk before returning; its success flag is ignored.
            editor.Commit();
        }

        protected void SaveInt(string key, int value)
        {
            var editor = GetEditor();
            editor.PutInt(key, value);
            editor.Commit();
        }

        protected void SaveStringSet(string key, ISet<string> values)
        {
            var editor = GetEditor();
            editor.PutStringSet(key, values);
            editor.Commit();
        }

        protected bool GetBoolean(string key, bool defaultFlag = false)
        {
            return GetPreferences().GetBoolean(key, defaultFlag);
        }

        protected int GetInt(string key, int defaultValue = 0)
        {
            return GetPreferences().GetInt(key, defaultValue);
        }

        /// <summary>
        /// The result is copied into a new HashSet, so callers may change it without touching the
        /// set held by SharedPreferences. If the key is absent, the copy is made from defaultSet,
        /// which must then not be null because the HashSet constructor rejects null.
        /// </summary>
        protected ISet<string> GetStringSet(string key, ISet<string> defaultSet)
        {
            var set = GetPreferences().GetStringSet(key, defaultSet);
            return new HashSet<string>(set);
        }
    }
}
