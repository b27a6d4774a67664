/*
 * Forwards every data source call to whatever instance the generic factory returns at the moment
 * of that call, so the concrete source is resolved per call rather than once when the decorator is
 * constructed.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PlatformSDK.Core;

namespace Feature.Cases.Details.ViewModels;

public class PropertiesDataSourceDecorator : PropertiesDataSource
{
    private readonly GenericFactory<PropertiesDataSource> genericFactory;

    public PropertiesDataSourceDecorator(GenericFactory<PropertiesDataSource> genericFactory)
    {
        this.genericFactory = genericFactory;
    }

    public Task<CaseDetailsResponseViewModel> FetchAsync(long caseId) => genericFactory.GetInstance().FetchAsync(caseId);
    public Task Save(long caseId, Property property) => genericFactory.GetInstance().Save(caseId, property);
    public List<(long, string)> GetOptions(long caseId, Property property) => genericFactory.GetInstance().GetOptions(caseId, property);
}
