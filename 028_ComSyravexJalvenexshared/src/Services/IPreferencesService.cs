using Android.Runtime;
using Java.Interop;

namespace Com.Syravex.Jalvenex_shared.Services;

/// <summary>
/// Keeps the user's module choice: the selected module, the default one, and the module to start
/// with among those available.
/// </summary>
[Register("com/syravex/jalvenex_shared/services/PreferencesService", "", "")]
public interface IPreferencesService : Android.Runtime.IJavaObject, System.IDisposable, IJavaPeerable
{
    PrimaryModule SelectedModule {
        [Register("getSelectedModule", "()Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")] get;
        [Register("setSelectedModule", "(Lcom/syravex/jalvenex_shared/services/PrimaryModule;)V", "")] set;
    }

    [Register("selectDefaultModule", "()V", "")]
    void SelectDefaultModule();

    [Register("startupModule", "(Ljava/util/List;)Lcom/syravex/jalvenex_shared/services/PrimaryModule;", "")]
    PrimaryModule StartupModule(System.Collections.Generic.IList<PrimaryModule> availableModules);
}
