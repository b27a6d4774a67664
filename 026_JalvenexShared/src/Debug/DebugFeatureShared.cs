/*
 * Debug helper taking an optional message; its body is empty.
 */
namespace Jalvenex.Shared.Debug
{
    public static class DebugFeatureShared
    {
        public static void ThrowNotImplementedExceptionForDebugAndQA(string message = "")
        {
        }
    }
}
