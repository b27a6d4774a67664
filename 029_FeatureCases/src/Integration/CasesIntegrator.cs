/*
 * Defines the abstract seam through which the cases feature reaches its host app. A single
 * settable CasesIntegrator.Instance supplies localized strings, schedulers, serializer settings,
 * error conversion, simulated-failure switches, relative dates and dependency resolution. Feature
 * code reads Instance directly, so it must be assigned before any of that code runs, or member
 * access on null throws. The extension methods let Rx pipelines and disposables reach the same
 * hooks as chained calls.
 */
using Autofac;
using Autofac.Core;
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;

using Newtonsoft.Json;

namespace Feature.Cases.Integration
{
    /// <summary>
    /// Thin forwarders to Instance for fluent use on observables and subscriptions.
    /// </summary>
    public static class IntegratorExtensions
    {
        /// <summary>
        /// Delegates to Instance.ErrorIfEmpty; the host implementation decides what counts as empty
        /// and which error is raised.
        /// </summary>
        public static IObservable<IList<T>> IntegratorErrorIfEmpty<T>(this IObservable<IList<T>> observable)
        {
            return CasesIntegrator.Instance.ErrorIfEmpty(observable);
        }

        public static IObservable<T> IntegratorRethrow<T>(this IObservable<T> observable)
        {
            return CasesIntegrator.Instance.Rethrow(observable);
        }

        /// <summary>
        /// Hands the subscription to the host's DisposedBy, which ties it to disposeBag.
        /// </summary>
        public static void IntegratorDisposedBy(this IDisposable disposable, CompositeDisposable disposeBag)
        {
            CasesIntegrator.Instance.DisposedBy(disposable, disposeBag);
        }
    }

    public abstract class CasesIntegrator
    {
        /// <summary>
        /// Global and settable at any time; the consumers shown read it at call time, so replacing
        /// it affects only later calls.
        /// </summary>
        public static CasesIntegrator Instance { get; set; }

        public abstract DateTimeOffset ToDateTimeOffset(string date);
        public abstract DateTimeOffset ToLocalDateTimeOffset(string date);

        public abstract string DateFormatShortDateAndTimeAmPm { get; }
        public abstract JsonSerializerSettings SerializerSettings { get; }
        public abstract IScheduler MainScheduler { get; }
        public abstract IScheduler BackgroundScheduler { get; }
        public abstract int CasesDrawerMenuItem { get; }
        public abstract int ViewErrorNoDataType { get; }
        public abstract string offline_error_message { get; }
        public abstract string NetworkUnreachable { get; }
        public abstract string CaseDetails { get; }
        public abstract string ResponseDetails { get; }
        public abstract string CasesShort { get; }
        public abstract string AssigneeUpdateError { get; }
        public abstract string CaseStatusUpdateError { get; }
        public abstract string PriorityUpdateError { get; }
        public abstract string CustomPropertyUpdateError { get; }
        public abstract string CasesDetailHistory { get; }
        public abstract string NoCaseDataHistoryTitle { get; }
        public abstract string NoCaseDataHistoryMessage { get; }
        public abstract string CasesDetailsReplyToCustomer { get; }
        public abstract string GenericCaseErrorTitle { get; }
        public abstract string GenericCaseErrorButtonTitle { get; }
        public abstract string CasesListItemNoCommentProvided { get; }
        public abstract string CasesListNoDataTemplate { get; }
        public abstract string NoUserResponses { get; }
        public abstract string NoUserResponsesFoundForThisCase { get; }
        public abstract string CasesNotificationChannel { get; }

        /// <summary>
        /// Thrown by the event source and service when there is no history to show, including after
        /// an HTTP 400.
        /// </summary>
        public abstract Exception GetNoDataException();
        /// <summary>
        /// Paired with SimulateFetchDataException, this lets the host force the fetch error path;
        /// the real source and the mocks check the switch before fetching.
        /// </summary>
        public abstract Exception GetDebugPresetException();
        public abstract bool SimulateFetchDataException();
        public abstract bool SimulatePushDataException();
        public abstract PlatformSDK.Core.Refactor.ViewError ToViewError(Exception exception);
        /// <summary>
        /// Maps a caught exception to the one CaseHistoryViewModelImp publishes on FetchError.
        /// </summary>
        public abstract Exception ToExceptionForView(Exception exception);
        public abstract bool IsAlreadySetException(Exception exception);
        public abstract string GetCasesNotificationChannel();

        /// <summary>
        /// EventViewModel passes a local DateTime and lower-cases the result.
        /// </summary>
        public abstract string ToRelativeString(DateTime date);
        public abstract bool CanSendCaseEmail { get; }
        public abstract bool CanEditCaseAssignment { get; }

        public abstract IObservable<IList<T>> ErrorIfEmpty<T>(IObservable<IList<T>> observable);
        public abstract IObservable<T> Rethrow<T>(IObservable<T> observable);
        public abstract void DisposedBy(IDisposable disposable, CompositeDisposable disposeBag);
        /// <summary>
        /// Resolves a registered service, optionally with Autofac parameters.
        /// </summary>
        public abstract T Resolve<T>(IEnumerable<Parameter> parameters = null);

        public abstract void ThrowNotImplementedExceptionForDebugAndQA();
    }
}
