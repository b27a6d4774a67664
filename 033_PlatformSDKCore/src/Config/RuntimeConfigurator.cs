/*
 * Contract with an asynchronous setup call, plus getters and setters for settings by key, stored
 * either as strings or as long values.
 */
using System.Threading.Tasks;

namespace PlatformSDK.Core.Config
{
    public interface RuntimeConfigurator
    {
        Task SetupAsync();

        string GetSetting(string key);

        void SetSetting(string key, string value);

        long GetLong(string key);

        void SetLong(string key, long value);
    }
}
