/*
 * Reads the app's bundled default configuration from Android resources. Metadata is built from
 * three resource values, and properties come from a JSON raw resource. The context is held through
 * a weak reference, and it is read again on every Resources access.
 */
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Newtonsoft.Json;
using PlatformSDK.Core.Config;
using PlatformSDK.Core.Extensions;

using R = _Microsoft.Android.Resource.Designer.Resource;
namespace Jalvenex.LegacyUI.Droid.Config
{
    public class DefaultConfigReader : IDefaultConfigReader
    {
        private readonly WeakReferenceEx<Context> contextWeak;
        private Android.Content.Res.Resources Resources => contextWeak.Value.Resources;

        public DefaultConfigReader(Context context)
        {
            contextWeak = WeakReferenceEx.Create(context);
        }


        public ConfigMetadata GetMetadata()
        {
            var resetConfig = Resources.GetBoolean(R.Boolean.config_reset);
            var version = Resources.GetInteger(R.Integer.config_version);


            return new ConfigMetadata(
                    Resources.GetString(R.String.config_id), 
                    version, 
                    resetConfig
                );
        }


        public Dictionary<string, string> GetProperties()
        {
            using var sr = new StreamReader(Resources.OpenRawResource(R.Raw.config_props));
            // The raw file must be a flat JSON object whose values deserialize as strings. The
            // reader is disposed when the method returns.
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(sr.ReadToEnd());
        }
    }
}
