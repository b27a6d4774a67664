/*
 * Immutable pair of screen name and feature name, both set only by the constructor.
 */
namespace PlatformSDK.Core.Analytics
{
    public struct Screen
    {
        public string Name { get; }
        public string Feature { get; }

        public Screen(string name, string feature)
        {
            Name = name;
            Feature = feature;
        }
    }
}
