/*
 * Forwards both case-creation calls to the CreateCaseService that genericFactory returns. It asks
 * for an instance on each call instead of keeping one, so the implementation serving a call is
 * chosen at call time.
 */
using Feature.Cases.Common.Serializable;
using Feature.Cases.Details.Serializable;
using PlatformSDK.Core;
using System.Threading.Tasks;

namespace Feature.Cases.CreateCase.Services
{
    public class CreateCaseServiceDecorator : CreateCaseService
    {
        private readonly GenericFactory<CreateCaseService> genericFactory;
        public CreateCaseServiceDecorator(GenericFactory<CreateCaseService> genericFactory)
        {
            this.genericFactory = genericFactory;
        }
        public Task<CaseOptionsDto> FetchPrioritiesAsync() => genericFactory.GetInstance().FetchPrioritiesAsync();

        public Task<CaseDetailsDto> CreateCaseAsync(NewCaseDto newCase) => genericFactory.GetInstance().CreateCaseAsync(newCase);
    }
}
