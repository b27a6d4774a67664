/*
 * Contract for the new-case form: it loads editable properties, applies single edits, and submits
 * the case while publishing loading and error state.
 */
using Feature.Cases.Constants;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.List.ViewModels;
using Flurl.Http;
using PlatformSDK.Core;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
namespace Feature.Cases.CreateCase
{
    public interface CreateCaseViewModel
    {
        Variable<List<CaseDetailsItemViewModel>> Properties { get; }
        void Edit(Property property);
        IObservable<Unit> Load();
        IObservable<Unit> CreateCase();
        Variable<bool> Loading { get; }
        /// <summary>
        /// FetchError and PushError are separate, so a failure while loading the form stays apart
        /// from a failure while submitting it.
        /// </summary>
        Variable<Exception> FetchError { get; }
        Variable<Exception> PushError { get; }
    }
}
