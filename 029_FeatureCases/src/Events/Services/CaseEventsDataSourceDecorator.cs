/*
 * Implements CaseEventsDataSource by forwarding each call to the instance a GenericFactory
 * returns, looked up on every call rather than held.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

using PlatformSDK.Core;
using PlatformSDK.Core.Paging;
using Feature.Cases.Events.ViewModels;

namespace Feature.Cases.Events.Services
{ 
    public class CaseEventsDataSourceDecorator : CaseEventsDataSource
    {
        private readonly GenericFactory<CaseEventsDataSource> genericFactory;

        public CaseEventsDataSourceDecorator(GenericFactory<CaseEventsDataSource> genericFactory)
        {
            this.genericFactory = genericFactory;
        }

        /// <summary>
        /// Gets the instance afresh and returns its task unchanged, so results and exceptions come
        /// straight from that source.
        /// </summary>
        public Task<List<EventViewModel>> GetCaseEventsAsync(long caseId, PageParams pageParams)
        {
            return this.genericFactory.GetInstance().GetCaseEventsAsync(caseId, pageParams);
        }
    }
}
