using Jalvenex.Shared.Constants;
using Flurl;

namespace Jalvenex.Shared.Network
{
    public static class Request
    {
        /** Flurl will automatically create respective path segment for each url **/

        public static string WithPath(string path)
        {
            // Strips the server root if the path already carries it, so a full URL gets the root
            // only once.
            var relativePath = path.Replace(DebugPresetRemotes.SelectedEnvironment.ServerRoot, string.Empty);
            // AppendPathSegment adds a separating slash as needed, e.g. a root plus "a/register"
            // gives root/a/register.
            return DebugPresetRemotes.SelectedEnvironment.ServerRoot.AppendPathSegment(relativePath);
        }
    }
}
