/*
 * Backs a case details screen: Reload fetches the properties for caseId and publishes them, the
 * loading flag and any fetch error through Variable fields. Edit opens an editor picked by the
 * property's command aspect on a shallow copy, and the editor's completion hands that copy to
 * Save. Save persists it, then calls Reload so the list shows the server's state. CloseCase sets a
 * copied status property to the Closed option and routes it through Save, reporting the result to
 * its subscriber. Analytics events tagged with the case id surround each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using PlatformSDK.Core;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Core.Exceptions;
using PlatformSDK.Core.Network;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Integration;
using PlatformSDK.Core.Interfaces;

namespace Feature.Cases.Details.ViewModels;

public class CaseDetailsViewModelImp : CaseDetailsViewModel, ScreenTrackable
{
    public string TrackingName => "CaseDetails";
    /// <summary>
    /// Holds the last fetched details; it stays null until a Reload succeeds, and Edit and
    /// CloseCase read from it.
    /// </summary>
    public Variable<CaseDetailsResponseViewModel> Details { get; } = new(null);
    public Variable<bool> Loading { get; } = new(false);
    public Variable<Exception> FetchError { get; } = new(null);
    public Variable<Exception> PushError { get; } = new(null);

    private readonly Func<CommandAspect, PropertyEditor> editorFactory;
    private readonly PropertiesDataSource propsDataSource;
    private readonly long caseId;
    private readonly Analytics analytics;
    private readonly NetworkConnection networkConnection;

    public CaseDetailsViewModelImp(
        Func<CommandAspect, PropertyEditor> editorFactory,
        PropertiesDataSource propsDataSource,
        long caseId,
        Analytics analytics,
        NetworkConnection networkConnection)
    {
        this.editorFactory = editorFactory;
        this.propsDataSource = propsDataSource;
        this.caseId = caseId;
        this.analytics = analytics;
        this.networkConnection = networkConnection;
    }

    private bool CanConnectToNetwork => networkConnection.CanConnectToNetwork();

    /// <summary>
    /// Async void, so callers cannot await it; every failure, including the offline check, is
    /// caught below and published as FetchError instead of being thrown.
    /// </summary>
    public async void Reload()
    {
        try {
            analytics.Start("ViewModels", "CaseDetailsViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
            FetchError.OnNext(null);
            PushError.OnNext(null);
            Loading.OnNext(true);
            if (!CanConnectToNetwork) {
                throw new NetworkReachabilityException("");
            }
            var vm = await propsDataSource.FetchAsync(caseId);
            Details.OnNext(vm);
            analytics.Finish("ViewModels", "CaseDetailsViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
        }
        catch (Exception e) {
            FetchError.OnNext(CasesIntegrator.Instance.ToExceptionForView(e));
            analytics.Error("ViewModels", "CaseDetailsViewModel", "Reload", new Dictionary<string, string> { { "caseId", $"{caseId}" } }, e);
        }

        Loading.OnNext(false); // Note: OnNext regardless of exception (endpoint can return error)
    }

    /// <summary>
    /// True when the property is the last row's property, so tapping the final row is also logged
    /// as a ScrolledToBottom event.
    /// </summary>
    private bool ScrolledToBottom(Property property) => property.Equals(Details.Value?.Properties?.Last()?.Property);

    public void Edit(Property property)
    {
        if (ScrolledToBottom(property)) {
            analytics.Finish("ViewModels", "CaseDetailsViewModel", "ScrolledToBottom", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
        }

        var editorKind = property.Info.CommandAspect;
        if (editorKind == CommandAspect.None) {
            return; // not editable    
        }

        var editor = editorFactory(editorKind);
        if (editor == null) {
            return; // Editor not available for this aspect
        }

        if (editorKind == CommandAspect.MultiSelect || editorKind == CommandAspect.SingleSelect) {
            var options = propsDataSource.GetOptions(caseId, property);
            editor.SetOptions(options);
        }

        var propertyCopy = property.ShallowCopy(); // Create a copy of "Data" to prevent side effects on main VM list

        // The completion ignores its argument and saves the captured copy, which is the object the
        // editor has been changing.
        editor.BeginEdit(propertyCopy, prop => {
            Save(propertyCopy);
        });
    }

    // Called from above and from CloseCase
    // ReSharper disable once AsyncVoidMethod
    private async void Save(Property property, Action<bool>? onSaved = null)
    {
        // Nothing to persist when the editor left the value unchanged, so no loading, callback or
        // reload happens.
        if (!property.DataChanged) {
            return;
        }

        Loading.OnNext(true);
        var eventParams = new Dictionary<string, string> { { "property", property.Data == null ? string.Empty : property.Data.ToString() }, { "caseId", $"{caseId}" } };
        try {
            await propsDataSource.Save(caseId, property);
            analytics.Finish("ViewModels", "CaseDetailsViewModel", "Save", eventParams);

            if (property.Data != null && CaseWasClosed(property.Data.ToString())) {
                analytics.Finish("ViewModels", "CaseDetailsViewModel", "CloseCase", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
            }
        }
        catch (ValidationException e) {
            // Reports failure and resets Loading here, because returning early skips the Reload
            // that would otherwise clear the flag.
            onSaved?.Invoke(false);
            Loading.OnNext(false);
            PushError.OnNext(e);
            analytics.Error("ViewModels", "CaseDetailsViewModel", "Save", new Dictionary<string, string> { { "caseId", $"{caseId}" } }, e);
            return; // returns here because validation exceptions are handled by the UI
        }
        catch (Exception e) {
            // Exception handling common for platform products should go to CasesIntegrator.Instance (CaseDetails should not be aware of, eg. UnauthenticatedRequestException)
            if (CasesIntegrator.Instance is { } && !CasesIntegrator.Instance.IsAlreadySetException(e)) {
                // Only errors the integrator has not already surfaced produce a push error, worded
                // by the property's update aspect.
                onSaved?.Invoke(false);
                PushError.OnNext(new Exception(GetPushErrorMessage(property.Info.UpdateAspect, e.Message)));
            }
            analytics.Error("ViewModels", "CaseDetailsViewModel", "Save", eventParams, e);
        }

        onSaved?.Invoke(true);
        Reload();
    }

    private bool CaseWasClosed(string caseData)
    {
        // Example: "(Case Status, In progress, Closed)" matches, since 12 characters follow the
        // first comma before ", Closed)"; Singleline lets the middle part span newlines.
        var statusUpdateRegex = new Regex($"^\\(Case Status,.{{1,30}}, Closed\\)$", RegexOptions.Singleline);
        return statusUpdateRegex.Match(caseData).Success;
    }

    private static string GetPushErrorMessage(CaseUpdateType updateAspect, string baseMessage)
    {
        // Uses the integrator's fixed message for the four known aspects and falls back to the
        // caught exception's message for any other.
        return updateAspect switch {
            CaseUpdateType.Assign => CasesIntegrator.Instance.AssigneeUpdateError,
            CaseUpdateType.ChangePriority => CasesIntegrator.Instance.PriorityUpdateError,
            CaseUpdateType.SetCaseStatus => CasesIntegrator.Instance.CaseStatusUpdateError,
            CaseUpdateType.SetPropertyChoice => CasesIntegrator.Instance.CustomPropertyUpdateError,
            _ => baseMessage,
        };
    }

    public IObservable<bool> CloseCase()
    {
        analytics.Finish("ViewModels", "CaseDetailsViewModel", "CloseCase", new Dictionary<string, string> { { "caseId", $"{caseId}" } });
        // The first non-section row whose property updates the case status is the one to change.
        var statusProperty = Details.Value?.Properties?.FirstOrDefault(p => p.IsSection == false && p.Property.Info.UpdateAspect == CaseUpdateType.SetCaseStatus)?.Property;
        if (statusProperty == null) {
            // SetCaseStatus always maps to the fixed status message, so the null base message is
            // never used.
            PushError.OnNext(new Exception(GetPushErrorMessage(CaseUpdateType.SetCaseStatus, null)));
            return Observable.Return(false);
        }

        var closedOption = propsDataSource.GetOptions(caseId, statusProperty)
                                          .FirstOrDefault(p => p.Item2 == "Closed");

        // Works on a copy marked as changed so Save does not return early and the displayed list
        // is left untouched.
        statusProperty = statusProperty.ShallowCopy();
        // Data holds an empty first item, then the Closed option's id and label from GetOptions.
        statusProperty.Data = Tuple.Create(string.Empty, closedOption.Item1, closedOption.Item2);
        statusProperty.DataChanged = true;

        // Save starts anew for each subscription and pushes its result through OnNext; the
        // returned disposer does nothing.
        return Observable.Create<bool>(observer => {
            Save(statusProperty, observer.OnNext);
            return () => { };
        });
    }
}
