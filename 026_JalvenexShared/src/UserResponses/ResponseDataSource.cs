/*
 * Declares fetching a response by id as a header plus item view models.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Jalvenex.Shared.UserResponses
{
    public interface ResponseDataSource
    {
        Task<(UserResponseHeaderViewModel, List<UserResponseItemViewModel>)> GetUserResponseAsync(long uniqueId);
    }
}
