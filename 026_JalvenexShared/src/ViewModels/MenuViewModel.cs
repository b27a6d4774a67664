/*
 * Declares the navigation menu model. It exposes observable module lists and user, workgroup and
 * version texts, plus the selected module. It also picks the startup module from given options and
 * opens the feedback page.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;

using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Services;
using Jalvenex.Shared.User.Session;

using PlatformSDK.Core;
using PlatformSDK.Core.Extensions;

namespace Jalvenex.Shared.ViewModels
{
    public interface MenuViewModel
    {
        /// <summary>
        /// An interface constant for implementers; its text equals
        /// SendFeedbackService.SubmitFeedback.
        /// </summary>
        public const string SubmitFeedback = "Submit Feedback";

        IObservable<List<PrimaryModule>> Menu { get; }

        IObservable<string> Name { get; }
        IObservable<string> ClientName { get; }
        IObservable<string> Initials { get; }
        IObservable<bool> IsSuperUser { get; }
        IObservable<string> VersionNumber { get; }
        IObservable<string> Copyright { get; }
        IObservable<string> AllRightsReserved { get; }

        PrimaryModule SelectedModule { get; set; }

        PrimaryModule StartupModule(IEnumerable<PrimaryModule> options);

        Task OpenFeedbackPageAsync();
    }
}
