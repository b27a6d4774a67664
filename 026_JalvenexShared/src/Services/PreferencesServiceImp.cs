/*
 * Stores and reads the user's selected primary module through the SDK's integer preferences store
 * and picks the module to start on. The selection is kept under one key as the enum's integer
 * value. StartupModule uses the saved selection if it is still a primary-section module, otherwise
 * falls back to CommentStream, then to the first primary module.
 */
using System.Collections.Generic;
using System.Linq;
using Jalvenex.Shared.Models.Shared;
using PlatformSDK.Core.Services;


namespace Jalvenex.Shared.Services;

public class PreferencesServiceImp : PreferencesService
{
    private const string SelectedModuleKey = "SelectedModule";

    private readonly SharedPreferences sharedPreferences;

    public PreferencesServiceImp(SharedPreferences sharedPreferences)
    {
        this.sharedPreferences = sharedPreferences;
    }

    public void SelectDefaultModule()
    {
        SelectedModule = PreferencesService.DefaultModule;
    }

    public PrimaryModule SelectedModule
    {
        // An unset key returns the default module's integer, so a fresh install reads
        // DefaultModule without anything being written first.
        get => (PrimaryModule)sharedPreferences.GetInt(SelectedModuleKey,
            defaultValue: (int)PreferencesService.DefaultModule);

        set
        {
            sharedPreferences.SetInt(SelectedModuleKey, (int)value);
        }
    }

    public PrimaryModule StartupModule(IEnumerable<PrimaryModule> availableModules)
    {
        // The filter is lazy, so each Contains and First call below re-enumerates
        // availableModules.
        var modules = availableModules.Where(item => item.Section() == MenuSection.Primary);
        if (modules.Contains(SelectedModule))
        {
            return SelectedModule;
        }

        if (modules.Contains(PrimaryModule.CommentStream))
        {
            return PrimaryModule.CommentStream;
        }

        // Throws InvalidOperationException if no available module is in the primary section.
        return modules.First();
    }
}
