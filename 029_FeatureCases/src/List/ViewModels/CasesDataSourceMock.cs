/*
 * Supplies fake case summaries for a page, built by a dummy data builder and emitted through the
 * unit testing shim with a two-second TimeSpan. The status argument is ignored; only the page's
 * TakeItems sets how many items are built. The integrator can make the build throw its preset
 * exception instead.
 */
using PlatformSDK.Core.Extensions;
using System;
using System.Collections.Generic;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Utils;
using PlatformSDK.Core.DummyData;
using System.Linq;
using System.Reactive.Linq;
using Feature.Cases.Integration;
using Feature.Cases.List.Services;
using Feature.Cases.List.Serializable;
using PlatformSDK.Core.Config;

namespace Feature.Cases.List.ViewModels
{
    public class CasesDataSourceMock : CasesDataSource
    {
        readonly UnitTestingShim shim;

        public CasesDataSourceMock()
        {
            this.shim = new UnitTestingShim();
        }

        public IObservable<List<CaseSummaryViewModel>> GetCasesPage(PageParams pageParam, string status)
        {
            // The sequence passes through the integrator's empty check and rethrow extensions
            // before each result is copied into a new List.
            return shim.GetObservable(() => BuildDummyCaseSummaryList(pageParam.TakeItems), TimeSpan.FromSeconds(2))
                .IntegratorErrorIfEmpty()
                .IntegratorRethrow()
                .Select(result => result.ToList());
        }

        private List<CaseSummaryViewModel> BuildDummyCaseSummaryList(int size)
        {
            // When the integrator is set to simulate a fetch failure, its preset exception is
            // thrown instead of building data.
            if (CasesIntegrator.Instance.SimulateFetchDataException())
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }
            // The builder is asked for a List<CaseSummaryViewModelImp>. The result is cast to that
            // type and then each item is upcast to the interface. The behaviour keys name the
            // properties the builder fills.
            return ((List<CaseSummaryViewModelImp>)new DummyDataBuilder(size)
                .StringBehaviour("title", new StringBehaviour())
                .NumberBehaviour("caseId", new NumberBehaviour(29387))
                .NumberBehaviour("hierarchyId", new NumberBehaviour(8870294))
                .StringBehaviour("creationReason", new StringBehaviour(StringBehaviour.Type.Names))
                .StringBehaviour("summary", new StringBehaviour(StringBehaviour.Type.Sentence))
                .StringBehaviour("priority", new StringBehaviour(StringBehaviour.Type.Names))
                .StringBehaviour("dueDate", new StringBehaviour(StringBehaviour.Type.Names))
                .StringBehaviour("createdDate", new StringBehaviour(StringBehaviour.Type.Names))
                .BoolBehaviour("isHighlightDueDate", new BoolBehaviour(0.5))
                .BoolBehaviour("resolved", new BoolBehaviour(false))
                .CreateDummyData(typeof(List<CaseSummaryViewModelImp>)))
                .Cast<CaseSummaryViewModel>().ToList();
        }
    }
}
