/*
 * Sends an email about a case by saving a SendEmail-typed property through the properties data
 * source. Send normalizes the recipients, builds the subject from the case id and summary, and
 * validates the addresses up front. It then returns an observable that raises an error for invalid
 * addresses, no connectivity or a failed save. On success it publishes NewEmailMessage and records
 * an analytics event, and on failure it records the error before rethrowing a generic message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Easy.MessageHub;
using Feature.Cases.Details.ViewModels;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Core.Network;
using PlatformSDK.Core.Utils;

namespace Feature.Cases.Comments.ViewModels
{
    public class SendEmailViewModelImp : SendEmailViewModel, ScreenTrackable
    {
        private readonly long caseId;
        private readonly CaseSummaryViewModel caseSummary;
        private readonly PropertiesDataSource casePropertiesDataSource;
        private readonly NetworkConnection networkConnection;
        private readonly IMessageHub messageHub;
        private readonly Analytics analytics;

        public string TrackingName
        {
            get => "SendEmail";
        }

        public SendEmailViewModelImp(
            CaseSummaryViewModel caseSummary,
            PropertiesDataSource casePropertiesDataSource,
            NetworkConnection networkConnection,
            IMessageHub messageHub,
            Analytics analytics
        )
        {
            caseId = caseSummary.CaseId;
            this.caseSummary = caseSummary;
            this.casePropertiesDataSource = casePropertiesDataSource;
            this.networkConnection = networkConnection;
            this.messageHub = messageHub;
            this.analytics = analytics;
        }

        public IObservable<Unit> Send(string recipients, string body)
        {
            // An empty or null recipient string completes at once with Unit; nothing is validated
            // or sent.
            if (string.IsNullOrEmpty(recipients))
            {
                return Observable.Return(Unit.Default);
            }

            // Fills the subject format with the case id and case summary.
            var subject = string.Format(Strings.EmailSubjectFormat, caseSummary.CaseId, caseSummary.Summary);
            var recipientsClean = recipients.Trim().Replace(" ", ",");
            var emailProperty = new Property
            {
                Data = Tuple.Create(recipientsClean, subject, body),
                Info = PropertyInfo.FromUpdateAspect(Feature.Cases.Details.Serializable.CaseUpdateType.SendEmail)
            };

            var emails = recipientsClean.Split(',').Where(e => !string.IsNullOrEmpty(e)).ToList();
            var emailsValid = EmailsAreValid(emails);

            // StartAsync runs the body right away, and validation, network or save failures reach
            // the subscriber as OnError.
            return Observable.StartAsync(async () =>
            {
                if (!emailsValid)
                {
                    throw new Exception(Strings.EmailNotValid);
                }

                if (!networkConnection.CanConnectToNetwork())
                {
                    throw new NetworkReachabilityException(Strings.NetworkError);
                }

                try
                {
                    await casePropertiesDataSource.Save(caseId, emailProperty);
                    // Published only after the save completes, so listeners are notified only of
                    // emails that were saved.
                    messageHub.Publish(new NewEmailMessage());
                    TrackEmailDidSend();
                }
                catch (Exception e)
                {
                    // The original message goes only to analytics; subscribers receive the generic
                    // SendEmailError text instead.
                    TrackEmailError(e?.Message);
                    throw new Exception(Strings.SendEmailError);
                }
            });
        }

        /// <summary>
        /// Every address must pass IsEmailValid, and a single bad address fails the whole send.
        /// </summary>
        private bool EmailsAreValid(List<string> emails)
        {
            var isEmail = new IsEmail();
            return emails.All(e => isEmail.IsEmailValid(e));
        }

        private void TrackEmailDidSend()
        {
            analytics.SendEvent("Comments_EmailSend_Success", new Dictionary<string, string>
            {
                {"caseId", caseId.ToString()}
            });
        }

        private void TrackEmailError(string error)
        {
            // Adds the current network type to the event to help tell connectivity failures apart
            // from other errors.
            analytics.SendEvent("Comments_EmailSend_Error", new Dictionary<string, string>
            {
                {"caseId", caseId.ToString()},
                {"error", error},
                {"networkType", ReachabilityListener.CurrentNetwork.ToString()}
            });
        }
    }
}
