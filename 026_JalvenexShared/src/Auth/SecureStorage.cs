/*
 * Declares a keyed secure store: async typed get and set, and removing one key or all keys.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Auth
{
    public interface SecureStorage
    {
        Task SetAsync<T>(string key, T value);
        Task<T> GetAsync<T>(string key);

        bool Remove(string key);
        void RemoveAll();
    }
}
