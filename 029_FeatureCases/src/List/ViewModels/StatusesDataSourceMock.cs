/*
 * Supplies four fake case statuses through the unit testing shim, subscribing and observing on the
 * shim's schedulers. The first successful build is cached, so later calls return the same list.
 * Each call disposes the previous subscription before starting a new one, so only the latest
 * request can reach its callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Feature.Cases.Integration;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core;
using PlatformSDK.Core.Utils;
using PlatformSDK.Core.DummyData;

namespace Feature.Cases.List.ViewModels
{
    public class StatusesDataSourceMock : StatusesDataSource
    {
        readonly UnitTestingShim shim;
        readonly DummyDataBuilder dummyDataBuilder;
        /// <summary>
        /// Holds the subscription from the most recent GetStatuses call.
        /// </summary>
        IDisposable disposeBag;
        /// <summary>
        /// Null until the first build that does not throw.
        /// </summary>
        List<CaseStatusViewModel> cache;

        public StatusesDataSourceMock()
        {
            this.shim = new UnitTestingShim();
            var totalCountItems = 4;
            int maxNumericValue = 100;
            this.dummyDataBuilder = new DummyDataBuilder(totalCountItems)
                .StringBehaviour("displayName", new StringBehaviour(StringBehaviour.Type.Names))
                .StringBehaviour("name", new StringBehaviour(StringBehaviour.Type.Names))
                .NumberBehaviour("index", new NumberBehaviour(0, totalCountItems, NumberBehaviour.NumberOrder.Sequential))
                .NumberBehaviour("numCases", new NumberBehaviour(0, maxNumericValue, NumberBehaviour.NumberOrder.Sequential))
                .StringBehaviour("value", new StringBehaviour(StringBehaviour.Type.Names));
        }

        public void GetStatuses(Action<List<CaseStatusViewModel>> onSuccess, Action<Exception> onError)
        {
            // Disposing first drops any earlier request still pending, so its callbacks no longer
            // run.
            disposeBag?.Dispose();
            disposeBag = shim.GetObservable(BuildDummyData, TimeSpan.FromSeconds(1))
                .IntegratorErrorIfEmpty()
                .IntegratorRethrow()
                .SubscribeOn(shim.SubscribeScheduler)
                .ObserveOn(shim.ObserveScheduler)
                .Subscribe(result =>
                {
                    onSuccess(result.ToList());
                }, onError);
        }

        public List<CaseStatusViewModel> BuildDummyData()
        {
            // The simulated failure is checked before the cache, so a call can still fail after
            // data was cached.
            if (CasesIntegrator.Instance.SimulateFetchDataException())
            {
                throw CasesIntegrator.Instance.GetDebugPresetException();
            }
            
            if(cache == null)
            {
                // The builder is asked for a List<CaseStatusViewModelImp>, and the result is kept
                // as interface items in cache.
                var dummyData = (List<CaseStatusViewModelImp>)dummyDataBuilder.CreateDummyData(typeof(List<CaseStatusViewModelImp>));
                cache = dummyData.Cast<CaseStatusViewModel>().ToList();
            }

            return cache;
        }
    }
}
