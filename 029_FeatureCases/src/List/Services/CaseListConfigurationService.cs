/*
 * Contract that loads the case list configuration asynchronously.
 */
using Feature.Cases.List.Serializable;
using Feature.Cases.Permissions;
using PlatformSDK.Core.Refactor;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Feature.Cases.List.Services
{
    public interface CaseListConfigurationService
    {
        Task<CaseListConfiguration> GetConfigurationAsync();
    }
}
