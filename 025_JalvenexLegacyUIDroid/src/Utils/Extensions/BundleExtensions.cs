/*
 * Converts a string dictionary into an Android Bundle sized to its count, copying each key-value
 * pair as a string entry.
 */
using System.Collections.Generic;
using Android.OS;

namespace Jalvenex.LegacyUI.Droid.Utils.Extensions
{
    public static class BundleExtensions
    {
        public static Bundle ToBundle(this IDictionary<string, string> dictionary)
        {
            var bundle = new Bundle(dictionary.Count);
            foreach (var item in dictionary)
            {
                bundle.PutString(item.Key, item.Value);
            }

            return bundle;
        }
    }
}
