/*
 * Declares opening a URI asynchronously in a browser.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Services
{
    public interface WebBrowserService
    {
        Task OpenAsync(string uri);
    }
}
