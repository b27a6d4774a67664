/*
 * Contracts for the case details screen. The view model shows loading, details and errors; the
 * data source fetches and saves properties and supplies choice lists; the editor receives those
 * choices and reports an accepted edit through a callback. The two enums classify how a property
 * is shown and which action it offers.
 */
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
namespace Feature.Cases.Details.ViewModels
{
    public interface CaseDetailsViewModel : ScreenTrackable
    {
        Variable<CaseDetailsResponseViewModel> Details { get; }
        Variable<bool> Loading { get; }
        Variable<Exception> FetchError { get; }
        Variable<Exception> PushError { get; }
        void Reload();
        void Edit(Property property);
        IObservable<bool> CloseCase();
    }
    public interface PropertiesDataSource
    {
        /// <summary>
        /// Saving one property at a time keeps each edit a separate server call.
        /// </summary>
        Task<CaseDetailsResponseViewModel> FetchAsync(long caseId);
        Task Save(long caseId, Property property);
        /// <summary>
        /// Synchronous, so the options have to be available without a network wait; each entry
        /// pairs a numeric key with display text.
        /// </summary>
        List<(long number, string value)> GetOptions(long caseId, Property property);
    }
    public interface PropertyEditor
    {
        void SetOptions(List<(long number, string value)> options);
        /// <summary>
        /// onSuccess receives the edited property, so the caller can then save it.
        /// </summary>
        void BeginEdit(Property property, System.Action<Property> onSuccess);
    }
    /// <summary>
    /// Undefined comes last in both enums, so the members before it keep their positions, starting
    /// at 0.
    /// </summary>
    public enum ViewAspect
    {
        MultilineTextWithTitle,
        Link,
        Score,
        SingleLineTextWithTextValue,
        SingleLineTextWithDateValue,
        Assignee,
        Undefined,
    }
    public enum CommandAspect
    {
        None,
        SingleSelect,
        MultiSelect,
        TextEdit,
        DatePick,
        Assign,
        Email,
        Call,
        ViewUserResponse,
        /// <summary>
        /// Unrecognized command aspect
        /// </summary>
        Undefined
    }
}
