/*
 * Three navigation changes, Load, Show and Hide, with the values zero, one and two.
 */
namespace PlatformSDK.Core.Navigation
{
    public enum Change
    {
        Load,
        Show,
        Hide
    }
}
