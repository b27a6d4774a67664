/*
 * Contract for setting up Firebase asynchronously and reading an instance id.
 */
using System.Threading.Tasks;

namespace Jalvenex.LegacyUI.Droid.Firebase
{
    public interface FirebaseConfigurator
    {
        Task ConfigureAsync();

        string GetInstanceId();
    }
}
