/*
 * Typed view over a string-keyed dictionary of option-selection settings: a title, a key, the
 * option list, a selection delegate, a multi-select flag, and a selected index or indices. Each
 * property reads and writes one fixed dictionary key, so the same object can also be passed around
 * as a plain Dictionary<string, object>.
 */
using System.Collections.Generic;

namespace PlatformSDK.Core.OptionSelection
{
    public class OptionSelectionParameters<T> : Dictionary<string, object>
    {
        public string Title
        {
            get => this.SafeGet<string>("Title");
            set => this["Title"] = value;
        }

        public T Key
        {
            get => this.SafeGet<T>("Key");
            set => this["Key"] = value;
        }

        public string[] Options
        {
            get => this.SafeGet<string[]>("Options");
            set => this["Options"] = value;
        }

        public OptionSelectionDelegate<T> SelectionDelegate
        {
            get => this.SafeGet<OptionSelectionDelegate<T>>("SelectionDelegate");
            set => this["SelectionDelegate"] = value;
        }

        public bool AllowsMultipleSelection
        {
            get => this.SafeGet<bool>("AllowsMultipleSelection");
            set => this["AllowsMultipleSelection"] = value;
        }

        public int SelectedIndex
        {
            get => this.SafeGet<int>("SelectedIndex");
            set => this["SelectedIndex"] = value;
        }

        public int[] SelectedIndices
        {
            get => this.SafeGet<int[]>("SelectedIndices");
            set => this["SelectedIndices"] = value;
        }

        /// <summary>
        /// A missing key yields the type's default, for example 0 for SelectedIndex and null for
        /// Options. A key that holds a value of another type makes the cast throw.
        /// </summary>
        private TValue SafeGet<TValue>(string key)
        {
            // Try to find the key. If found, return.
            if (this.TryGetValue(key, out object? obj))
                return (TValue)obj;

            // If it's not found, return the default value for the type.
            return default(TValue);
        }
    }
}
