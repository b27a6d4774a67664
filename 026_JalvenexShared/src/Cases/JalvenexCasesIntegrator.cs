/*
 * Adapts the Cases feature to this app by overriding each CasesIntegrator member with the app's
 * own strings, schedulers, JSON settings, date conversion, error mapping, debug presets,
 * permissions and dependency resolution. Most members forward to a shared helper or resource. The
 * permission checks resolve ClientsDataSource on each read and inspect the currently selected
 * client.
 */
using Jalvenex.Shared;
using Jalvenex.Shared.Client;
using Jalvenex.Shared.Constants;
using Jalvenex.Shared.DependencyInjection;
using Jalvenex.Shared.Debug;
using Jalvenex.Shared.Extensions;
using Jalvenex.Shared.Notifications;
using Jalvenex.Shared.User;
using Autofac.Core;
using Feature.Cases.Integration;
using Newtonsoft.Json;
using PlatformSDK.Core.Refactor;
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace Jalvenex.Shared.Cases
{
    public class JalvenexCasesIntegrator : CasesIntegrator
    {
        public override DateTimeOffset ToDateTimeOffset(string date)
        {
            // Date parsing is delegated to the app's DateTimeOffsetExtensions;
            // ToLocalDateTimeOffset uses that helper's local variant.
            return Extensions.DateTimeOffsetExtensions.ToDateTimeOffset(date);
        }

        public override DateTimeOffset ToLocalDateTimeOffset(string date)
        {
            return Extensions.DateTimeOffsetExtensions.ToLocalDateTimeOffset(date);
        }

        /// <summary>
        /// Reuses the serializer settings from DebugPresetRemotes.Json instead of defining its own.
        /// </summary>
        public override JsonSerializerSettings SerializerSettings => DebugPresetRemotes.Json.SerializerSettings;
        public override string DateFormatShortDateAndTimeAmPm => Global.DateFormatShortDateAndTimeAmPm;

        /// <summary>
        /// Both schedulers are read from DependencyInjector on each access.
        /// </summary>
        public override IScheduler MainScheduler => DependencyInjector.MainScheduler;

        public override IScheduler BackgroundScheduler => DependencyInjector.BackgroundScheduler;

        public override int CasesDrawerMenuItem => 0;

        /// <summary>
        /// Exposed as the int value of ViewError.Type.NoData, so the feature compares view error
        /// types as numbers.
        /// </summary>
        public override int ViewErrorNoDataType => (int)ViewError.Type.NoData;

        public override string offline_error_message => Strings.offline_error_message;

        public override string NetworkUnreachable => Strings.NetworkUnreachable;

        public override string CaseDetails => Strings.Details;

        public override string ResponseDetails => Strings.ResponseDetails;

        public override string CasesShort => Strings.CasesShort;

        public override string AssigneeUpdateError => Strings.AssigneeUpdateError;

        public override string CaseStatusUpdateError => Strings.CaseStatusUpdateError;

        public override string PriorityUpdateError => Strings.PriorityUpdateError;

        public override string CustomPropertyUpdateError => Strings.CustomPropertyUpdateError;

        public override string CasesDetailHistory => Strings.CasesDetailsHistory;

        public override string NoCaseDataHistoryTitle => Strings.NoCaseDataHistoryTitle;

        public override string NoCaseDataHistoryMessage => Strings.NoCaseDataHistoryMessage;

        public override string CasesDetailsReplyToCustomer => Strings.CasesDetailsReplyToCustomer;

        public override string GenericCaseErrorTitle => Strings.GenericCaseErrorTitle;

        public override string GenericCaseErrorButtonTitle => Strings.GenericCaseErrorButtonTitle;

        public override string CasesListItemNoCommentProvided => Strings.CasesListItemNoCommentProvided;

        public override string CasesListNoDataTemplate => Strings.CasesListNoDataTemplate;

        /// <summary>
        /// Returns the enum member's name via ToString, the same string that
        /// GetCasesNotificationChannel returns.
        /// </summary>
        public override string CasesNotificationChannel => NotificationChannel.Cases.ToString();

        public override string NoUserResponses => Strings.NoUserResponses;

        public override string NoUserResponsesFoundForThisCase => Strings.NoUserResponsesFoundForThisCase;

        public override string GetCasesNotificationChannel()
        {
            return NotificationChannel.Cases.ToString();
        }

        public override Exception GetNoDataException()
        {
            // Carries an empty message, so only its type distinguishes it.
            return new Utils.NoDataException("");
        }

        public override Exception GetDebugPresetException()
        {
            // Returns whatever exception ChaosMonkey currently holds.
            return ChaosMonkey.Exception;
        }

        public override bool SimulateFetchDataException()
        {
            // HasFlag tests one bit of the preset, so a preset that combines FetchDataError and
            // PushDataError makes both simulation checks true.
            return ChaosMonkey.DebugPreset.HasFlag(Debug.ChaosMonkey.Preset.FetchDataError);
        }

        public override bool SimulatePushDataException()
        {
            return ChaosMonkey.DebugPreset.HasFlag(Debug.ChaosMonkey.Preset.PushDataError);
        }

        /// <summary>
        /// Both error conversions use the app's ExceptionExtensions, so feature errors map to
        /// ViewError the same way as elsewhere in the app.
        /// </summary>
        public override ViewError ToViewError(Exception exception)
        {
            return Extensions.ExceptionExtensions.ToViewError(exception);
        }

        public override Exception ToExceptionForView(Exception exception)
        {
            return Extensions.ExceptionExtensions.ToExceptionForView(exception);
        }

        public override bool IsAlreadySetException(Exception exception)
        {
            // A type test, so subclasses of AlreadySetException also count.
            return exception is AlreadySetException;
        }

        public override string ToRelativeString(DateTime date)
        {
            return Utils.DateUtil.ToRelativeString(date);
        }

        /// <summary>
        /// Resolved on every read. A missing selected client and a null permission list both yield
        /// false, so email sending stays off unless ViewCustomerCaseEmail is granted.
        /// </summary>
        public override bool CanSendCaseEmail => Resolve<ClientsDataSource>().GetSelectedClient()?.Permissions?.Contains(ApplicationPermission.ViewCustomerCaseEmail) ?? false;

        /// <summary>
        /// The same rule applies to assignment editing, using EditCaseAssignment.
        /// </summary>
        public override bool CanEditCaseAssignment => Resolve<ClientsDataSource>().GetSelectedClient()?.Permissions?.Contains(ApplicationPermission.EditCaseAssignment) ?? false;

        public override IObservable<IList<T>> ErrorIfEmpty<T>(IObservable<IList<T>> observable)
        {
            // ErrorIfEmpty, Rethrow and DisposedBy forward to the app's RxExtensions, so the
            // feature's streams follow the same error and disposal rules as app code.
            return Extensions.RxExtensions.ErrorIfEmpty(observable);
        }

        public override IObservable<T> Rethrow<T>(IObservable<T> observable)
        {
            return Extensions.RxExtensions.Rethrow(observable);
        }

        public override void DisposedBy(IDisposable disposable, CompositeDisposable disposeBag)
        {
            Extensions.RxExtensions.DisposedBy(disposable, disposeBag);
        }

        public override T Resolve<T>(IEnumerable<Parameter> parameters = null)
        {
            // Parameters default to null and are passed unchanged to the app container.
            return DependencyInjection.Dependency.Resolve<T>(parameters);
        }

        public override void ThrowNotImplementedExceptionForDebugAndQA()
        {
            // Passes an empty message to the shared debug helper.
            DebugFeatureShared.ThrowNotImplementedExceptionForDebugAndQA("");
        }
    }
}
