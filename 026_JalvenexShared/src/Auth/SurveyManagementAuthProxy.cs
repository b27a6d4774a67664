/*
 * Declares an asynchronous source of access tokens as plain strings.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public interface SurveyManagementAuthProxy
    {
        Task<string> GetAccessTokenAsync();
    }
}
