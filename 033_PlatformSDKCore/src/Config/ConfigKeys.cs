/*
 * Names of three configuration keys, exposed as static readonly strings rather than constants.
 */
namespace PlatformSDK.Core.Config
{
	public static class ConfigKeys
    {
        public static readonly string BaseUrlKey = "BaseURL";
        public static readonly string BaseServiceNameKey = "BaseServiceName";
        public static readonly string LaunchDarkyNameKey = "LaunchDarkyKey";
    }
}
