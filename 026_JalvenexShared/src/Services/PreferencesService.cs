/*
 * Declares the selected primary module, resetting it to the default, and picking a startup module
 * from those available.
 */
using System.Collections.Generic;

using Jalvenex.Shared.Models.Shared;

namespace Jalvenex.Shared.Services
{
    public interface PreferencesService
    {
        const PrimaryModule DefaultModule = PrimaryModule.CommentStream;

        PrimaryModule SelectedModule { get; set; }
        void SelectDefaultModule();
        PrimaryModule StartupModule(IEnumerable<PrimaryModule> availableModules);
    }
}
