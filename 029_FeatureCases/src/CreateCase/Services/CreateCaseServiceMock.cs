/*
 * Stands in for the create-case service: after a fixed delay it returns three fixed priorities, or
 * echoes back the submitted case as its details. Debug settings can make either call fail with a
 * preset exception, using separate switches for fetching and for sending data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Feature.Cases.Common.Serializable;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Integration;

namespace Feature.Cases.CreateCase.Services
{
    public class CreateCaseServiceMock : CreateCaseService
    {
        public async Task<CaseOptionsDto> FetchPrioritiesAsync()
        {
            // The three-second delay imitates a network fetch, so loading states can be seen.
            await Task.Delay(3000);

            if (CasesIntegrator.Instance.SimulateFetchDataException())
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }

            // The default is value 0, which is the "Low" entry in the list below.
            return new CaseOptionsDto()
            {
                Default = 0,
                Values = new List<CaseOptionValueDto>()
                {
                    new CaseOptionValueDto()
                    {
                        // None of the entries sets Enabled, so all three have the default value
                        // false.
                        Value = 0,
                        Label = "Low"
                    },
                    new CaseOptionValueDto()
                    {
                        Value = 1,
                        Label = "Medium"
                    },
                    new CaseOptionValueDto()
                    {
                        Value = 2,
                        Label = "High"
                    }
                }
            };
        }

        public async Task<CaseDetailsDto> CreateCaseAsync(NewCaseDto newCase)
        {
            // Creating waits longer than fetching, five seconds, to imitate a slower write.
            await Task.Delay(5000);

            // Uses the push-data switch, not the fetch switch, so save errors can be tested
            // separately from load errors.
            if (CasesIntegrator.Instance.SimulatePushDataException())
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }

            // Only the fields sent in are copied back; any other details stay at their default
            // values.
            return new CaseDetailsDto()
            {
                OwnerId = newCase.OwnerId,
                Priority = newCase.Priority,
                Title = newCase.Title,
                Description = newCase.Description,
                LastName = newCase.LastName,
                FirstName = newCase.FirstName,
                Company = newCase.Company,
                Phone = newCase.Phone,
                Email = newCase.Email
            };
        }
    }
}
