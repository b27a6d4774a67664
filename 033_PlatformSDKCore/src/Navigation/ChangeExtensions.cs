/*
 * Extension that reports whether a Change value equals Show or Hide.
 */
namespace PlatformSDK.Core.Navigation
{
    public static class ChangeExtensions
    {
        public static bool IsShowOrHide(this Change c) => c.Equals(Change.Show) || c.Equals(Change.Hide);
    }
}
