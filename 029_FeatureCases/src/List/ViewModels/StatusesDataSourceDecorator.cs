/*
 * Forwards each GetStatuses call to the StatusesDataSource that the factory returns at that
 * moment, so the implementation is chosen per call rather than fixed at construction.
 */
using PlatformSDK.Core;
using System;
using System.Collections.Generic;

namespace Feature.Cases.List.ViewModels
{
    public class StatusesDataSourceDecorator : StatusesDataSource
    {
        private readonly GenericFactory<StatusesDataSource> genericFactory;

        public StatusesDataSourceDecorator(GenericFactory<StatusesDataSource> genericFactory)
        {
            this.genericFactory = genericFactory;
        }

        public void GetStatuses(Action<List<CaseStatusViewModel>> onSuccess, Action<Exception> onError)
        {
            genericFactory.GetInstance().GetStatuses(onSuccess, onError);
        }
    }
}
