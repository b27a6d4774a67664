/*
 * Drives a create-case form. Load fetches the priority options once, builds a fixed list of header
 * rows and editable properties, and publishes that list through Properties, while Loading,
 * FetchError and PushError report progress. Edit opens an editor from editorFactory for a property
 * and republishes the list when the edit calls back. CreateCase checks required fields, builds a
 * NewCaseDto from the property tuples and sends it through createCaseService. Load has to finish
 * before Edit is used on the priority row or CreateCase is called, because both read state that
 * only Load fills in.
 */
using Feature.Cases.Common.Serializable;
using Feature.Cases.CreateCase.Services;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Details.ViewModels;
using PlatformSDK.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Feature.Cases.CreateCase
{
    public class CreateCaseViewModelImp : CreateCaseViewModel
    {
        /// <summary>
        /// Maps a property's CommandAspect to the editor that handles it. Edit treats a null result
        /// as having no editor and does nothing.
        /// </summary>
        private readonly Func<CommandAspect, PropertyEditor> editorFactory;
        private readonly CreateCaseService createCaseService;
        /// <summary>
        /// Set only by the first successful Load. Edit reads its Values as the priority choices.
        /// </summary>
        private CaseOptionsDto priorities;
        /// <summary>
        /// Each property is also kept in its own field, so CreateCaseAsync can read a specific
        /// value without searching the list.
        /// </summary>
        private Property assigneeProperty;
        private Property priorityProperty;
        private Property titleProperty;
        private Property descriptionProperty;
        private Property contactEmailProperty;
        private Property contactFirstNameProperty;
        private Property contactLastNameProperty;
        private Property contactBusinessProperty;
        private Property contactPhoneProperty;
        
        /// <summary>
        /// Holds null until the first Load succeeds. After that it always holds the same list
        /// instance.
        /// </summary>
        public Variable<List<CaseDetailsItemViewModel>> Properties { get; } = new Variable<List<CaseDetailsItemViewModel>>(null);

        /// <summary>
        /// Built once by CreateProperties and reused by later Load calls, so values edited before a
        /// reload survive it.
        /// </summary>
        private List<CaseDetailsItemViewModel> properties { get; set; }

        public Variable<bool> Loading { get; } = new Variable<bool>(false);
        public Variable<Exception> FetchError { get; } = new Variable<Exception>(null);
        public Variable<Exception> PushError { get; } = new Variable<Exception>(null);
        public CreateCaseViewModelImp(Func<CommandAspect, PropertyEditor> editorFactory, CreateCaseService createCaseService)
        {
            this.editorFactory = editorFactory;
            this.createCaseService = createCaseService;
        }

        public IObservable<Unit> Load()
        {
            // FromAsync is lazy: nothing runs until the caller subscribes, and each subscription
            // runs the body again.
            return Observable
                .FromAsync(async () =>
                {
                    // Both error variables are cleared at the start, so the view does not keep
                    // showing a failure from an earlier attempt.
                    FetchError.OnNext(null);
                    PushError.OnNext(null);
                    Loading.OnNext(true);

                    // Priorities are fetched only while the list does not exist. If the fetch
                    // throws, properties stays null and the next Load tries again.
                    if (properties == null)
                    {
                        priorities = await createCaseService.FetchPrioritiesAsync();
                        // Picks the option whose Value equals the server's Default. For example,
                        // Default 2 with Values (1, "Low") and (2, "Medium") picks the "Medium"
                        // option.
                        var defaultPriority = priorities.Values.FirstOrDefault(p=>p.Value == priorities.Default);

                        CreateProperties(defaultPriority);
                    }

                    Properties.OnNext(properties);
                })
                .Catch<Unit, Exception>(OnFetchException)
                .Finally(() =>
                {
                    // Finally runs after success, after the rethrown error and on unsubscription,
                    // so Loading is cleared in each case.
                    Loading.OnNext(false);
                });
        }

        private void CreateProperties(CaseOptionValueDto defaultPriority)
        {
            assigneeProperty = new Property
            {
                Info = new PropertyInfo(ViewAspect.Assignee, CommandAspect.Assign, CaseUpdateType.Assign)
            };

            // ToTuple turns the data into a reference Tuple<string, long, string>. CreateCaseAsync
            // casts to that exact type with as and reads Item2, so a ValueTuple here would make
            // that cast yield null.
            priorityProperty = new Property
            {
                Info = new PropertyInfo(ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect, CaseUpdateType.ChangePriority),
                Data = (Strings.DetailsCasePriority, defaultPriority.Value, defaultPriority.Label).ToTuple(),
            };

            // Title is the only property created as required, so it is the only field
            // CheckRequiredProperties can reject.
            titleProperty = CreateSingleLineTextProperty(Strings.Title, required: true);

            descriptionProperty = CreateSingleLineTextProperty(Strings.DetailsDescription);

            contactEmailProperty = CreateSingleLineTextProperty(Strings.DetailsEmail);

            contactFirstNameProperty = CreateSingleLineTextProperty(Strings.DetailsFirstName);

            contactLastNameProperty = CreateSingleLineTextProperty(Strings.DetailsLastName);

            contactBusinessProperty = CreateSingleLineTextProperty(Strings.DetailsBusiness);

            contactPhoneProperty = CreateSingleLineTextProperty(Strings.DetailsPhone);

            // Entries that set only Extra are section headers. The order here is the order the
            // view receives.
            properties = new List<CaseDetailsItemViewModel>
            {
                new CaseDetailsItemViewModel { Extra = Strings.DetailsAssignedTo },
                new CaseDetailsItemViewModel { Property = assigneeProperty },

                new CaseDetailsItemViewModel { Extra = Strings.DetailsCaseInfo },
                new CaseDetailsItemViewModel { Property = priorityProperty },
                new CaseDetailsItemViewModel { Property = titleProperty },
                new CaseDetailsItemViewModel { Property = descriptionProperty },

                new CaseDetailsItemViewModel { Extra = Strings.DetailsContactInfo },
                new CaseDetailsItemViewModel { Property = contactEmailProperty },
                new CaseDetailsItemViewModel { Property = contactFirstNameProperty },
                new CaseDetailsItemViewModel { Property = contactLastNameProperty },
                new CaseDetailsItemViewModel { Property = contactBusinessProperty },
                new CaseDetailsItemViewModel { Property = contactPhoneProperty },
            };
        }

        public void Edit(Property property)
        {
            // A property whose CommandAspect is None is not editable, so no editor is requested
            // for it.
            if (property.Info.CommandAspect == CommandAspect.None)
                return;

            var editor = editorFactory.Invoke(property.Info.CommandAspect);
            if (editor == null)
                return;

            if (
                (property.Info.UpdateAspect == CaseUpdateType.ChangePriority)
            )
            {
                // The priority editor gets (Value, Label) pairs from priorities, which stays null
                // until Load has fetched it.
                editor.SetOptions(
                    priorities.Values.Select(v => (v.Value, v.Label)).ToList()
                    );
            }

            // The callback republishes the same list instance, so subscribers redraw with the
            // edited value.
            editor.BeginEdit(property, prop => Properties.OnNext(properties));
        }

        public IObservable<Unit> CreateCase()
        {
            // An error goes to OnPushException, which records it in PushError and rethrows it to
            // the subscriber. Finally then lowers Loading, however the call ends.
            return Observable
                .FromAsync(CreateCaseAsync)
                .Catch<Unit, Exception>(OnPushException)
                .Finally(() =>
                {
                    Loading.OnNext(false);
                });
        }

        #pragma warning disable IDE0060
        /// <summary>
        /// Stores the error for the view, then returns a failing observable so the subscriber still
        /// receives the exception.
        /// </summary>
        private IObservable<Unit> OnFetchException(Exception exception)
        {
            FetchError.OnNext(exception);
            return Observable.Throw<Unit>(exception);
        }
#pragma warning restore IDE0060

        private IObservable<Unit> OnPushException(Exception exception)
        {
            PushError.OnNext(exception);
            return Observable.Throw<Unit>(exception);
        }

        /// <summary>
        /// Returns no owner when the assignee row holds no UserDto or the user's Id is 0. For
        /// example, a UserDto with Id 15 gives (15, null). The notified list is null in both
        /// branches.
        /// </summary>
        private (long? OwnerId, long[] NotifiedList) userInfo()
        {
            if (!(assigneeProperty.Data is User.Serializable.UserDto owner) || owner.Id.Equals(0))
                return (null, null);

            return (ownerId: owner.Id, notifiedList: null);
        }

        private async Task CreateCaseAsync()
        {
            // Loading is raised inside the async body and validation may throw right after it, so
            // the Finally in CreateCase is what lowers it again.
            PushError.OnNext(null);
            Loading.OnNext(true);

            // Throws ValidationException when a required field is blank. This happens before the
            // DTO is built, so nothing is sent.
            CheckRequiredProperties();

            var (ownerId, notifiedList) = userInfo();

            // Text values come from Item2 of each property's tuple. Priority is the Value held in
            // the priority tuple at this point, which Load sets to the default option.
            var newCase = new NewCaseDto
            {
                Title = GetMultilinePropertyValue(titleProperty),
                Description = GetMultilinePropertyValue(descriptionProperty),
                OwnerId = ownerId,
                NotifiedUsersList = notifiedList,
                Priority = (priorityProperty.Data as Tuple<string, long, string>).Item2,
                FirstName = GetMultilinePropertyValue(contactFirstNameProperty),
                LastName = GetMultilinePropertyValue(contactLastNameProperty),
                Email = GetMultilinePropertyValue(contactEmailProperty),
                Company = GetMultilinePropertyValue(contactBusinessProperty),
                Phone = GetMultilinePropertyValue(contactPhoneProperty)
            };

            await createCaseService.CreateCaseAsync(newCase);
        }

        private void CheckRequiredProperties()
        {
            foreach (var prop in properties)
            {
                // Header rows set only Extra, so their Property is null. Skipping sections keeps
                // Property.Info from being read on them.
                if (prop.IsSection)
                    continue;

                // Blank or whitespace-only text, including the initial "", fails the check. The
                // first failing property ends the loop with the exception.
                if (prop.Property.Info.Required && string.IsNullOrWhiteSpace(GetMultilinePropertyValue(prop.Property)))
				{
                    throw new ValidationException(Strings.RequiredFieldsError);
				}
			}
        }

        /// <summary>
        /// Reads Item2, the entered text, from a (title, text, flag) tuple. It works only on
        /// properties built by CreateSingleLineTextProperty, because any other Data shape makes the
        /// cast null.
        /// </summary>
        private string GetMultilinePropertyValue(Property property) => (property.Data as Tuple<string, string, bool>).Item2;

        /// <summary>
        /// Builds an editable text property whose Data starts as (title, "", false), the shape
        /// GetMultilinePropertyValue expects.
        /// </summary>
        internal static Property CreateSingleLineTextProperty(string title, bool required = false)
        {
            return new Property
            {
                Info = new PropertyInfo(ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit, CaseUpdateType.SetPropertyChoice, required: required),
                Data = new Tuple<string, string, bool>(title, "", false),
            };
        }
    }
}
