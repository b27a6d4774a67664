/*
 * Builds the status list shown to the user. It fetches the configuration and the per-status counts
 * in parallel, then pairs each count with its configured label. Results and failures come back
 * through callbacks, not a returned task. An empty result, including the one produced when either
 * service fails and returns null, is reported as the integrator's no-data exception.
 */
using System;
using Feature.Cases.List.Services;
using Feature.Cases.List.Serializable;
using System.Threading.Tasks;
using Feature.Cases.Common.Serializable;
using PlatformSDK.Core.Config;
using Feature.Cases.Integration;
using System.Collections.Generic;
using System.Linq;

namespace Feature.Cases.List.ViewModels
{
    public class CaseStatusesDataSourceImp : StatusesDataSource
    {
        readonly CaseListConfigurationService configurationService;
        readonly CaseStatusCountServiceJalvenex caseStatusCountService;

        public CaseStatusesDataSourceImp(CaseListConfigurationService configurationService, CaseStatusCountServiceJalvenex caseStatusCountService)
        {
            this.configurationService = configurationService;
            this.caseStatusCountService = caseStatusCountService;
        }

        /// <summary>
        /// async void, so the caller cannot await it and learns the outcome only through onSuccess
        /// or onError.
        /// </summary>
        public async void GetStatuses(Action<List<CaseStatusViewModel>> onSuccess, Action<Exception> onError)
        {
            try
            {
                // Both requests start before either is awaited, so they run at the same time.
                Task<CaseListConfiguration> getConfigurationTask = configurationService.GetConfigurationAsync();
                Task<CaseStatusCounts> fetchCaseStatusCountsTask = caseStatusCountService.FetchCaseStatusCountsAsync();
                await Task.WhenAll(getConfigurationTask, fetchCaseStatusCountsTask);
                // Result does not block here, because WhenAll has already completed both tasks.
                var configuration = getConfigurationTask.Result;
                var caseStatusCounts = fetchCaseStatusCountsTask.Result;
                var dataList = ConvertToListViewModels(configuration, caseStatusCounts);
                // A null configuration or counts yields an empty list, which ends here as the
                // no-data error.
                if (dataList == null || !dataList.Any())
                {
                    onError(CasesIntegrator.Instance.GetNoDataException());
                    return;
                }
                onSuccess(dataList);
            }
            catch (Exception ex)
            {
                // Exceptions, including the FormatException from int.Parse below, are converted by
                // the integrator before reaching the view.
                onError(CasesIntegrator.Instance.ToExceptionForView(ex));
            }
        }

        /// <summary>
        /// Returns an empty list, never null, when an input is missing or no statuses are
        /// configured.
        /// </summary>
        static List<CaseStatusViewModel> ConvertToListViewModels(CaseListConfiguration configuration, CaseStatusCounts caseStatusCounts)
        {
            var generateCaseStatuses = new List<CaseStatusViewModel>();
            if (caseStatusCounts != null 
                && configuration != null 
                && caseStatusCounts.caseCounts != null 
                && configuration.Statuses != null
                && configuration.Statuses.Values != null && configuration.Statuses.Values.Count > 0)
            {
                // Only matched statuses take an index, so positions stay consecutive. For example,
                // keys "1", "5" and "2" with only 1 and 2 configured give indices 0 and 1, in
                // dictionary enumeration order.
                var count = 0;
                foreach (var caseStatusCount in caseStatusCounts.caseCounts)
                {
                    // A non-numeric key makes int.Parse throw, which aborts the whole list.
                    var caseStatusValue = int.Parse(caseStatusCount.Key);
                    var caseStatusCountValue = caseStatusCount.Value;
                    // The first configured status with the same numeric value supplies the label;
                    // a key with no match is skipped.
                    var statusConfig =  configuration.Statuses.Values.FirstOrDefault(t => t.Value == caseStatusValue);
                    if (statusConfig != null)
                    {
                        generateCaseStatuses.Add(new CaseStatusViewModelImp(count++, caseStatusCountValue, statusConfig.LabelFormatted, caseStatusCount.Key)); 
                    }
                }
            }            
            return generateCaseStatuses;
        }
    }
}
