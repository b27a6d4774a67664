/*
 * Contract to read an integer by key, falling back to a default, and to write one.
 */
namespace PlatformSDK.Core.Services
{
    public interface SharedPreferences 
    {
        public int GetInt(string key, int defaultValue);

        public void SetInt(string key, int newValue);
    }
}
