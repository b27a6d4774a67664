/*
 * Contract for starting a case load, normally not silently.
 */
using PlatformSDK.Core.Paging;
using System.Collections.Generic;
namespace Feature.Cases.List.ViewModels
{
    public interface CasesLoader
    {
        void LoadCasesData(bool silently = false);
    }
}
