/*
 * Declares workgroup listing with optional search and reload, selecting one by id, and reading the
 * selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Jalvenex.Shared.User;

namespace Jalvenex.Shared.Client
{
    public interface ClientsDataSource
    {
        Task<List<Workgroup>> GetClientsAsync(string searchCriteria = null, bool reload = false);

        Task SelectClient(long clientId);

        Workgroup GetSelectedClient();
    }
}
