/*
 * Declares fetching a single response transfer object by its unique id.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.UserResponses
{
    public interface ResponseService
    {
        Task<UserResponseDto> GetUserResponse(long uniqueId);
    }
}
