/*
 * Declares storing and reading whether notifications are enabled.
 */
namespace Jalvenex.Shared.Contracts
{
    public interface SettingsStore
    {
        void SetNotificationsEnabled(bool enabled);

        bool AreNotificationsEnabled();
    }
}
