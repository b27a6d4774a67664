/*
 * Callback-based contract; a call reports through either onSuccess or onError.
 */
using System;
using System.Collections.Generic;
namespace Feature.Cases.List.ViewModels
{
    public interface StatusesDataSource
    {
        void GetStatuses(Action<List<CaseStatusViewModel>> onSuccess, Action<Exception> onError);
    }
}
