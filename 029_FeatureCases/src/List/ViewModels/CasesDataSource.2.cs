/*
 * Contract that gives a page of case summaries for a status string.
 */
using PlatformSDK.Core.Paging;
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.ViewModels
{
    public interface CasesDataSource
    {
        IObservable<List<CaseSummaryViewModel>> GetCasesPage(PageParams pageParam, string status);
    }
}
