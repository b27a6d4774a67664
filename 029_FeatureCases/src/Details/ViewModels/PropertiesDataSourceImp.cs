/*
 * Builds the rows of a case-details screen from a fetched case and writes the user's edits back
 * through the case details service. FetchAsync loads the case, caches its configuration and custom
 * property values in fields, checks the email permission, and then builds section headers and
 * property rows on a background task. GetOptions and the required-property check read those cached
 * fields, so FetchAsync must run before them. Save picks an operation by the row's update type and
 * casts its Data back to the tuple shape that the matching builder stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Feature.Cases.Common.Serializable;
using Feature.Cases.Details.Services;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Integration;
using Feature.Cases.Permissions;
using Feature.Cases.User.Serializable;
using PlatformSDK.Core.Extensions;

namespace Feature.Cases.Details.ViewModels
{
    public class PropertiesDataSourceImp : PropertiesDataSource
    {
        /// <summary>
        /// Placeholder id used in the middle slot of plain text rows, and for single-select rows
        /// whose stored choice is not found in the configuration.
        /// </summary>
        private const long NotSelectedId = 0L;
        
        private readonly CaseDetailsService caseDetailsService;
        private readonly CasesPermissionsProvider permissionsProvider;
        
        /// <summary>
        /// Set in FetchAsync before any rows are built, because TryAddContactInfoWithSection reads
        /// it to decide whether the email row appears.
        /// </summary>
        private bool showUserEmail;

        /// <summary>
        /// Cached by FetchAsync and null until then; GetOptions and CheckRequiredProperties throw
        /// when it is still null.
        /// </summary>
        private ConfigurationDto config;
        /// <summary>
        /// Holds the custom property values from the last fetch; Save does not change them, so the
        /// required check sees fetched values until FetchAsync runs again.
        /// </summary>
        private List<CasePropertyDto> properties;

        public PropertiesDataSourceImp(CaseDetailsService caseDetailsService, CasesPermissionsProvider permissionsProvider)
        {
            this.caseDetailsService = caseDetailsService;
            this.permissionsProvider = permissionsProvider;
        }

        public async Task<CaseDetailsResponseViewModel> FetchAsync(long caseId)
        {
            var detailsDto = await caseDetailsService.FetchCaseDetailsAsync(caseId);
            
            config = detailsDto.Configuration;
            properties = detailsDto.CaseProperties;

            // Awaited before mapping starts, so the contact section sees the current permission.
            showUserEmail = await permissionsProvider.HasAnyPermission(CasesPermissions.ViewCustomerEmail);

            var props = await MapToListItemsAsync(detailsDto);

            // First throws InvalidOperationException if no configured status matches the case
            // status; this lookup is outside the mapping's try block, so the exception is not
            // converted.
            var isClosed = config.Statuses.Values.First(st => st.Value == detailsDto.Status).IsClosed;

            return new CaseDetailsResponseViewModel
            {
                IsEditable = detailsDto.IsEditable,
                IsClosed = isClosed,
                Properties = props
            };
        }

        /// <summary>
        /// Runs the builders on the thread pool and converts any failure inside them into
        /// ConfigurationMappingException, which keeps only the original message.
        /// </summary>
        private Task<List<CaseDetailsItemViewModel>> MapToListItemsAsync(CaseDetailsDto detailsDto)
        {
            return Task.Run(() =>
            {
                if (config == null)
                {
                    throw new ConfigurationMappingException("In-memory config is null");
                }

                try
                {
                    var props = new List<CaseDetailsItemViewModel>();

                    // The call order fixes the screen order: description, contact info, assignee,
                    // details, then custom properties.
                    TryAddDescriptionAndViewResponseWithSection(props, detailsDto);
                    TryAddContactInfoWithSection(props, detailsDto);
                    AddAssigneeWithSection(props, detailsDto);
                    AddDetailsWithSection(props, detailsDto);

                    TryAddCustomProperties(props, detailsDto);

                    return props;
                }
                catch (Exception e)
                {
                    throw new ConfigurationMappingException(e.Message);
                }
            });
        }

        /// <summary>
        /// The header is added when there is plain description text or a view-response link; the
        /// link needs both ProjectId and RecordId to be nonzero. Example: empty description,
        /// ProjectId 5, RecordId 9 gives the header and the link but no text row.
        /// </summary>
        private void TryAddDescriptionAndViewResponseWithSection(List<CaseDetailsItemViewModel> props, CaseDetailsDto detailsDto)
        {
            var text = detailsDto.Description?.FromRichTextToPlainText();

            var updateAspect = detailsDto.GetUpdateType(CaseUpdateType.SetCaseDescription);

            var showDescriptionSection = !string.IsNullOrEmpty(text);
            var addViewResponse = detailsDto.ProjectId != 0 && detailsDto.RecordId != 0;

            if (showDescriptionSection || addViewResponse)
            {
                AddSection(props, Strings.DetailsDescription);
            }
            
            if (showDescriptionSection)
            {
                // The true flag separates this row from custom text rows, which carry false; Save
                // reads it back as Tuple<string, string, bool>.
                AddProperty(props, ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit, updateAspect,
                    (Strings.DetailsDescription, text, true).ToTuple());
            }
            
            if (addViewResponse)
            {
                AddProperty(props, ViewAspect.Link, CommandAspect.ViewUserResponse, CaseUpdateType.None, null);
            }
        }

        /// <summary>
        /// Read-only row: no command, and the tuple holds the id both as a number and as display
        /// text.
        /// </summary>
        private void AddCaseId(List<CaseDetailsItemViewModel> props, long caseId)
        {
            AddProperty(props, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None, CaseUpdateType.ViewCaseId,
                (Strings.DetailsCaseID, caseId, $"{caseId}").ToTuple());
        }

        /// <summary>
        /// Builds the section in its own list, starting with the header, so the header is dropped
        /// when no contact field has a value.
        /// </summary>
        private void TryAddContactInfoWithSection(List<CaseDetailsItemViewModel> props, CaseDetailsDto detailsDto)
        {
            var contactInfoProps = new List<CaseDetailsItemViewModel>();
            
            AddSection(contactInfoProps, Strings.DetailsContactInfo);
            
            if (!string.IsNullOrEmpty(detailsDto.FirstName))
            {
                var data = (Strings.DetailsFirstName, NotSelectedId, detailsDto.FirstName).ToTuple();
                
                AddProperty(contactInfoProps, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewFirstName, data);
            }

            if (!string.IsNullOrEmpty(detailsDto.LastName))
            {
                var data = (Strings.DetailsLastName, NotSelectedId, detailsDto.LastName).ToTuple();
                
                AddProperty(contactInfoProps, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewLastName, data);
            }

            // The email row also needs the ViewCustomerEmail permission cached by FetchAsync.
            if (showUserEmail && !string.IsNullOrEmpty(detailsDto.Email))
            {
                var data = (Strings.DetailsEmail, NotSelectedId, detailsDto.Email).ToTuple();
                
                AddProperty(contactInfoProps, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Email,
                    CaseUpdateType.ViewEmail, data);
            }

            if (!string.IsNullOrEmpty(detailsDto.Phone))
            {
                var data = (Strings.DetailsPhone, NotSelectedId, detailsDto.Phone).ToTuple();
                
                AddProperty(contactInfoProps, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Call,
                    CaseUpdateType.ViewPhone, data);
            }
            
            if (!string.IsNullOrEmpty(detailsDto.Company))
            {
                var data = (Strings.DetailsBusiness, NotSelectedId, detailsDto.Company).ToTuple();
                
                AddProperty(contactInfoProps, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewBusiness, data);
            }

            // Count includes the header, so one field or more is needed. Example: only Phone set
            // gives a count of 2, and the header plus phone row are appended.
            if (contactInfoProps.Count > 1)
            {
                props.AddRange(contactInfoProps);
            }
        }

        /// <summary>
        /// Status and priority become single-select rows whose tuples hold (label, current value
        /// id, current display text), the shape Save casts back to.
        /// </summary>
        private void AddDetailsWithSection(List<CaseDetailsItemViewModel> props, CaseDetailsDto detailsDto)
        {
            var status = detailsDto.Status;
            var priority = detailsDto.Priority;

            AddSection(props, Strings.DetailsProperties);
            AddCaseId(props, detailsDto.Id);

            // First throws if the case's status or priority has no entry in the config;
            // MapToListItemsAsync converts that exception.
            var currentStatus = config.Statuses.Values.First(st => st.Value == status).LabelFormatted;
            var statusData = (Strings.DetailsCaseStatus, status, currentStatus).ToTuple();
            AddSingleSelectProperty(props, detailsDto.GetUpdateType(CaseUpdateType.SetCaseStatus), statusData);

            var currentPriority = config.Priorities.Values.First(pr => pr.Value == priority).Label;
            var priData = (Strings.DetailsCasePriority, priority, currentPriority).ToTuple();
            AddSingleSelectProperty(props, detailsDto.GetUpdateType(CaseUpdateType.ChangePriority), priData);
        }

        private void AddAssigneeWithSection(List<CaseDetailsItemViewModel> props, CaseDetailsDto detailsDto)
        {
            var owner = detailsDto.Owner;
            // Assignment is editable only when the integrator allows it; otherwise the row carries
            // CaseUpdateType.None.
            var updateAspect = CasesIntegrator.Instance.CanEditCaseAssignment
                ? detailsDto.GetUpdateType(CaseUpdateType.Assign)
                : CaseUpdateType.None;

            AddSection(props, Strings.DetailsAssignedTo);
            // Data here is the owner object itself, which Save casts to UserDto.
            AddProperty(props, ViewAspect.Assignee, CommandAspect.Assign, updateAspect, owner);
        }

        /// <summary>
        /// Adds one row per enabled custom property in the configuration and passes its config id
        /// and required flag, so GetOptions and SaveCustomProperty can find the matching entry
        /// later.
        /// </summary>
        private void TryAddCustomProperties(List<CaseDetailsItemViewModel> props, CaseDetailsDto detailsDto)
        {
            var propertyConfigs = detailsDto.Configuration?.Properties?.Values;
            var properties = detailsDto.CaseProperties;

            if (propertyConfigs == null || !propertyConfigs.Any())
            {
                // No configured custom properties means no custom rows and no section header.
                return;
            }

            foreach (var propertyConfig in propertyConfigs.Where(p => p.Enabled))
            {
                // Null when the case has no stored value; each branch then builds its tuple with
                // null or empty values.
                var property = properties?.FirstOrDefault(prop => prop.PropertyId == propertyConfig.Id);
                // The indexer throws KeyNotFoundException for an unmapped type name, which the
                // mapping wrapper converts.
                var type = config.Properties.PropertyTypes[propertyConfig.Type];
                
                ViewAspect viewAspect;
                CommandAspect commandAspect;
                object data;

                switch (type)
                {
                    case CasePropertyType.String:
                        viewAspect = ViewAspect.MultilineTextWithTitle;
                        commandAspect = CommandAspect.TextEdit;
                        // Same (title, text, flag) shape as the description row, with false as the
                        // flag.
                        data = (propertyConfig.Name, property?.TextValue, false).ToTuple();
                        break;
                    case CasePropertyType.Date:
                        viewAspect = ViewAspect.SingleLineTextWithDateValue;
                        commandAspect = CommandAspect.DatePick;
                        // Two-element tuple; SaveCustomProperty reads it back as Tuple<string,
                        // long?>.
                        data = (propertyConfig.Name, property?.DateValue).ToTuple();
                        break;
                    case CasePropertyType.SingleSelect:
                        viewAspect = ViewAspect.SingleLineTextWithTextValue;
                        commandAspect = CommandAspect.SingleSelect;
                        var choiceId = property?.ChoiceId;
                        // Shows a choice only when its id still exists among the configured
                        // choices. Example: stored ChoiceId 7 with choices 3 and 4 gives (Name, 0,
                        // "").
                        if (choiceId.HasValue && propertyConfig.Choices.Any(choice => choice.Id == choiceId.Value))
                        {
                            var name = propertyConfig.Choices.First(choice => choice.Id == choiceId.Value).Name;
                            // The cast keeps the tuple as Tuple<string, long, string>, the shape
                            // SaveCustomProperty casts to.
                            data = (propertyConfig.Name, (long)choiceId.Value, name).ToTuple();
                        }
                        else
                        {
                            data = (propertyConfig.Name, NotSelectedId, string.Empty).ToTuple();
                        }
                        break;
                    default:
                        throw new NotSupportedException($"Unknown custom property type {type}");
                }

                AddProperty(props, viewAspect, commandAspect, detailsDto.GetUpdateType(CaseUpdateType.SetPropertyChoice),
                    data, propertyConfig.Id, propertyConfig.ValueRequired);
            }
        }

        /// <summary>
        /// A header row has only Extra set and no Property, which is what separates it from
        /// property rows.
        /// </summary>
        private void AddSection(List<CaseDetailsItemViewModel> props, string title)
        {
            props.Add(new CaseDetailsItemViewModel
            {
                Extra = title
            });
        }

        private void AddSingleSelectProperty(List<CaseDetailsItemViewModel> props, CaseUpdateType updateAspect,
            object data, long id = 0)
        {
            AddProperty(props, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect, updateAspect, data, id);
        }

        /// <summary>
        /// Every non-header row goes through here; id stays 0 for built-in rows, and custom rows
        /// pass their config id so later lookups can find them.
        /// </summary>
        private void AddProperty(List<CaseDetailsItemViewModel> props, ViewAspect viewAspect, CommandAspect commandAspect,
            CaseUpdateType updateAspect, object data, long id = 0, bool required = false)
        {
            props.Add(new CaseDetailsItemViewModel
            {
                Property = new Property
                {
                    Info = new PropertyInfo(viewAspect, commandAspect, updateAspect, id, required),
                    Data = data
                }
            });
        }
        
        /// <summary>
        /// Returns (id, display text) pairs for a select row, taken from the cached config and
        /// chosen by the row's update type.
        /// </summary>
        public List<(long number, string value)> GetOptions(long caseId, Property property)
        {
            var isNotSingleOrMultiProperty = property.Info.CommandAspect is not (CommandAspect.SingleSelect
                or CommandAspect.MultiSelect);
            if (isNotSingleOrMultiProperty)
            {
                throw new NotSupportedException("Property CommandAspect should be either SingleSelect or MultiSelect");
            }

            if (config == null)
            {
                throw new ConfigurationMappingException("In-memory config is null, make sure you have called Fetch before");
            }

            try
            {
                // Status and priority options use the same labels as their rows; custom options
                // come from the config entry whose Id equals Info.Id.
                return property.Info.UpdateAspect switch
                {
                    CaseUpdateType.SetCaseStatus => config.Statuses.Values.Select(opt =>
                        (opt.Value, opt.LabelFormatted)).ToList(),
                    CaseUpdateType.ChangePriority => config.Priorities.Values.Select(opt =>
                        (opt.Value, opt.Label)).ToList(),
                    CaseUpdateType.SetPropertyChoice => config.Properties.Values
                        .First(prop => prop.Id == property.Info.Id).Choices
                        .Select(opt => (opt.Id, opt.Name)).ToList(),
                    _ => throw new NotSupportedException()
                };
            }
            catch
            {
                throw new ConfigurationMappingException($"Cannot find options for property id: {property.Info.Id}");
            }
        }

        /// <summary>
        /// Throws ValidationException if any required custom property lacks a value in the cached
        /// properties from the last fetch.
        /// </summary>
        private void CheckRequiredProperties()
        {
            if (config == null)
            {
                throw new Exception("Cannot check required properties, in-memory config is null");
            }
            
            var requiredPropConfigs = config?.Properties?.Values?.Where(item => item.ValueRequired).ToList();
            if (requiredPropConfigs != null && requiredPropConfigs.Any())
            {
                // check only required properties (flag in property's config) for empty values
                var requiredProps = requiredPropConfigs
                    .Select(propertyConfig =>
                        properties?.FirstOrDefault(prop => prop.PropertyId == propertyConfig.Id));
                
                foreach (var requiredProp in requiredProps)
                {
                    // A required property with no stored value record counts as empty.
                    if (requiredProp == null)
                    {
                        throw new ValidationException(Strings.RequiredFieldsError);
                    }

                    // A property counts as filled if it has a date, a choice, or text that is not
                    // whitespace. Example: TextValue "  " with no date or choice throws.
                    if (requiredProp.DateValue != null)
                    {
                        continue;
                    }
                        
                    if (requiredProp.ChoiceId != null || !String.IsNullOrWhiteSpace(requiredProp.TextValue))
                    {
                        continue;
                    }
                    
                    throw new ValidationException(Strings.RequiredFieldsError);
                }
            }
        }

        /// <summary>
        /// Sends one update operation per call, chosen by the row's update type; update types not
        /// listed here do nothing. A Data value of the wrong shape fails the cast with
        /// InvalidCastException.
        /// </summary>
        public async Task Save(long caseId, Property property)
        {
            switch (property.Info.UpdateAspect)
            {
                case CaseUpdateType.SetCaseDescription:
                    var (_, description, _) = (Tuple<string, string, bool>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.SetDescription(description));
                    break;

                case CaseUpdateType.SetCaseStatus:
                    // Only a status change is checked for required properties, so a case cannot
                    // change status while a required custom property is empty as of the last
                    // fetch.
                    CheckRequiredProperties();
                    var (_, statusId, _) = (Tuple<string, long, string>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.SetStatus(statusId));
                    break;

                case CaseUpdateType.ChangePriority:
                    var (_, priorityId, _) = (Tuple<string, long, string>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.SetPriority(priorityId));
                    break;

                case CaseUpdateType.Assign:
                    // Data must be a UserDto; its Id becomes the new assignee.
                    var ownerDto = (UserDto)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.SetAssignee(ownerDto.Id));
                    break;

                case CaseUpdateType.AddComment:
                    // Data is expected as a plain string here, and as a (to, subject, body) tuple
                    // for SendEmail.
                    var comment = (string)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.AddComment(comment));
                    break;

                case CaseUpdateType.SendEmail:
                    var (emailTo, emailSubject, emailBody) = (Tuple<string, string, string>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId, CaseOperationListDto.AddEmail(emailTo, emailSubject, emailBody));
                    break;

                case CaseUpdateType.SetPropertyChoice:
                    // All custom property rows share this update type, so SaveCustomProperty tells
                    // them apart by command aspect.
                    await SaveCustomProperty(caseId, property);
                    break;
            }
        }
        
        /// <summary>
        /// Uses Info.Id as the custom property id and casts Data to the shape its builder stored;
        /// command aspects not listed here send nothing.
        /// </summary>
        private async Task SaveCustomProperty(long caseId, Property property)
        {
            switch (property.Info.CommandAspect)
            {
                case CommandAspect.SingleSelect:
                    var (_, choiceIdValue, _) = (Tuple<string, long, string>)property.Data;
                    // Widened to a nullable value before the call; a NotSelectedId of 0 is sent as
                    // 0, not as null.
                    long? choiceId = choiceIdValue;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId,
                        CaseOperationListDto.SetCustomPropertyChoice(property.Info.Id, choiceId));
                    break;

                case CommandAspect.DatePick:
                    var (_, dateValue) = (Tuple<string, long?>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId,
                        CaseOperationListDto.SetCustomPropertyDate(property.Info.Id, dateValue));
                    break;

                case CommandAspect.TextEdit:
                    var (_, textValue, _) = (Tuple<string, string, bool>)property.Data;
                    await caseDetailsService.UpdateCaseDetailsAsync(caseId,
                        CaseOperationListDto.SetCustomPropertyText(property.Info.Id, textValue));
                    break;
            }
        }
    }
}
