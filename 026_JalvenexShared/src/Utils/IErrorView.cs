/*
 * Declares an error view with a settable error type and a write-only title and message.
 */
using PlatformSDK.Core.Refactor;

namespace Jalvenex.Shared.Utils
{
    public interface IErrorView
    {
        ViewError.Type ErrorType { get; set; }
        string Title { set; }
        string Message { set; }
    }
}
