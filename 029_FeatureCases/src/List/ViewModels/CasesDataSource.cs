/*
 * Fetches one page of cases for a numeric status and maps each raw case into a summary view model,
 * with labels taken from a list configuration. The configuration is requested once, in the
 * constructor, and its result is reused for every page. A status that does not parse as an integer
 * yields a failing observable without calling the service. Each page response is zipped with the
 * configuration, so mapping waits until both are available.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reactive.Linq;
using Feature.Cases.List.Serializable;
using Feature.Cases.Common.Serializable;
using Feature.Cases.List.Services;
using System.Reactive;
using PlatformSDK.Core;
using System.Reactive.Threading.Tasks;
using PlatformSDK.Core.Paging;

namespace Feature.Cases.List.ViewModels
{
    public interface CasesDataSource
    {
        IObservable<List<CaseSummaryViewModel>> GetCasesPage(PageParams pageParam, string status);
    }

    public class CasesDataSourceImp : CasesDataSource
    {
        #region private
        private readonly CaseListService caseListService;
        private IObservable<CaseListConfiguration> configuration;

        #region constructor
        public CasesDataSourceImp(
            CaseListService caseListService,
            CaseListConfigurationService configurationService
            )
        {
            this.caseListService = caseListService;
            // GetConfigurationAsync runs here. A Task converted to an observable replays its
            // single result to every later subscriber, so each page reuses that result.
            configuration = configurationService.GetConfigurationAsync().ToObservable().Take(1);
        }
        #endregion constructor
        #endregion private

        #region CasesDataSource
        public IObservable<List<CaseSummaryViewModel>> GetCasesPage(PageParams pageParam, string status)
        {
            // For example, "2" is sent as 2, while "open" ends the stream with an
            // ArgumentException.
            if (!int.TryParse(status, out var intValue))
            {
                return Observable.Throw<List<CaseSummaryViewModel>>(new ArgumentException("Wrong value for the status: " + status));
            }
            // Take(1) on both sides means Zip pairs the single response with the single
            // configuration and then completes.
            return caseListService.GetCasesAsync(intValue, pageParam.PageNumber, pageParam.PageSize, pageParam.OrderAscending)
                .ToObservable()
                .Take(1)
                .Zip(configuration, (response, config) => response
                    .Cases.Select(c => Map(c, config)).ToList());
        }
        #endregion CasesDataSource

        #region helpers
        /// <summary>
        /// Labels are looked up by matching value in the configuration dictionaries; a value with
        /// no match is passed on as a null label.
        /// </summary>
        private CaseSummaryViewModel Map(Feature.Cases.List.Serializable.Case @case, CaseListConfiguration listConfiguration)
        {
            var status = listConfiguration.Statuses.Values.FirstOrDefault(s => s.Value == @case.Status)?.LabelFormatted;
            var priority = listConfiguration.Priorities.Values.FirstOrDefault(p => p.Value == @case.Priority)?.Label;
            return new CaseSummaryViewModelImp(@case, status, priority);
        }
        #endregion helpers
    }
}
