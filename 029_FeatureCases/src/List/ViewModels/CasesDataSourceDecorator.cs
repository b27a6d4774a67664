/*
 * Forwards each page request to a CasesDataSource obtained from a factory. GetInstance is called
 * on every request, so which implementation serves a request is up to the factory at that moment.
 */
using System;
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
    public class CasesDataSourceDecorator : CasesDataSource
    {
        private readonly GenericFactory<CasesDataSource> genericFactory;

        public CasesDataSourceDecorator(GenericFactory<CasesDataSource> genericFactory)
        {
            this.genericFactory = genericFactory;
        }

        /// <summary>
        /// No caching: each call resolves an instance first and then delegates unchanged.
        /// </summary>
        public IObservable<List<CaseSummaryViewModel>> GetCasesPage(PageParams pageParam, string status)
        {
            return this.genericFactory.GetInstance().GetCasesPage(pageParam, status);
        }
    }
}
