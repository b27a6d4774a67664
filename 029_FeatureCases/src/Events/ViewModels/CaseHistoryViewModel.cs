/*
 * Contract for the case history screen: the event list, loading state and fetch error, refreshed
 * by Reload.
 */
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using System;
using System.Collections.Generic;
namespace Feature.Cases.Events.ViewModels
{
    public interface CaseHistoryViewModel : ScreenTrackable
    {
        /// <summary>
        /// Replaced as a whole list rather than appended to.
        /// </summary>
        Variable<List<EventViewModel>> Data { get; }
        Variable<Exception> FetchError { get; }
        Variable<bool> Loading { get; }
        void Reload();
    }
}
