/*
 * Serves an in-memory, editable case-details form with no backend. FetchAsync waits one second,
 * may throw the integrator's preset exception, then builds a flat list of section headers and
 * property rows from the private fields. Save waits and may throw in the same way, then writes an
 * edited row's Data back into those fields, so the next FetchAsync shows the change. GetOptions
 * lists the choices for the select rows from the same dictionaries whose keys the active* fields
 * hold. Each row's Data tuple shape must match the cast Save applies for its update type and
 * command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Integration;
using Feature.Cases.User.Serializable;

namespace Feature.Cases.Details.ViewModels
{
    public class PropertiesDataSourceMock : PropertiesDataSource
    {
        private string description =
            "Lorem ipsum dolor sit amet, consectetur ut laboreadipisicing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. ";

        /// <summary>
        /// Status choices keyed by id. FetchAsync shows the entry for activeStatus, so any id saved
        /// into activeStatus must be a key here, or the next fetch throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<long, string> statuses =
            new Dictionary<long, string>
            {
                {1, "Open"},
                {2, "In Progress"},
                {3, "On Hold"},
                {4, "Complete"}
            };

        /// <summary>
        /// Selected status id, starting at 1 ("Open"). A SetCaseStatus save replaces it with the
        /// middle item of its tuple.
        /// </summary>
        private long activeStatus = 1;

        private readonly Dictionary<long, string> priorities =
            new Dictionary<long, string>
            {
                {1, "High"},
                {2, "Low"},
                {3, "Trivial"},
                {4, "Another priority"}
            };

        private long activePriority = 1;

        /// <summary>
        /// Shown under the assigned-to section. An Assign save replaces it with the UserDto passed
        /// as Data.
        /// </summary>
        private UserDto activeAssignee = new UserDto
        {
            Username = "Mock User",
            DisplayName = "Mock User",
            Email = "mockuser@mail.example"
        };

        /// <summary>
        /// Title of the custom text row. Save never writes it, so it keeps this value for the
        /// object's lifetime.
        /// </summary>
        private string customTitle =
            "In veniam magna ex do aute sint aliqua est lorem minim ea irure qui magna ";

        private string customText =
            "sales representative. Customer is really pissed and is very reluctant to talk about the issue with the sales representative. Customer is really pissed and is very reluctant to talk about the issue with the sales representative. Customer is really pissed and is very reluctant to talk about the issue with the sales representative. Customer is really pissed and is very reluctant to talk about the issue with the sales representative. Customer is really pissed and is very reluctant to talk about the issue with the sales representative. Customer is really pissed and is very ";

        /// <summary>
        /// Starting value of the custom date row. Because the field is nullable, a DatePick save
        /// can store null here.
        /// </summary>
        private long? customDate = 637207497868914960;

        /// <summary>
        /// Options for the custom select row. activeCustomSelection must stay one of these keys for
        /// the same lookup reason as statuses.
        /// </summary>
        private readonly Dictionary<long, string> customSelection =
            new Dictionary<long, string>
            {
                {1, "Custom option 1"},
                {2, "Custom option 2"},
                {3, "3 option "},
                {4, "Another option"}
            };

        private long activeCustomSelection = 1;

        public Task<CaseDetailsResponseViewModel> FetchAsync(long caseId)
        {
            // The delay and any simulated failure surface through the returned task rather than on
            // the caller's thread.
            return Task.Run(async () =>
            {
                await Task.Delay(1000);

                // A simulated fetch failure faults the task before any rows are built.
                if (CasesIntegrator.Instance.SimulateFetchDataException())
                {
                    throw CasesIntegrator.Instance.GetDebugPresetException();
                }

                // Rows are appended in display order, with each AddSection header followed by the
                // rows under it.
                var properties = new List<CaseDetailsItemViewModel>();

                AddSection(properties, Strings.DetailsDescription);
                // Data is (title, text, bool). Save casts it back to Tuple<string, string, bool>
                // and keeps only the text.
                AddProperty(properties, ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit,
                    CaseUpdateType.SetCaseDescription, (Strings.DetailsDescription, description, true).ToTuple());
                // Save has no case for update type None, so saving this null-data row changes
                // nothing.
                AddProperty(properties, ViewAspect.Link, CommandAspect.ViewUserResponse,
                    CaseUpdateType.None, null);

                AddSection(properties, Strings.DetailsContactInfo);
                // Contact rows carry (label, 0, text) tuples. Save has no case for their view-only
                // update types, so these values stay fixed.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewFirstName, (Strings.DetailsFirstName, 0L, "Jane").ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewLastName, (Strings.DetailsLastName, 0L, "Doe").ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Call,
                    CaseUpdateType.ViewPhone, (Strings.DetailsPhone, 0L, "+1 (555) 010-0199").ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Email,
                    CaseUpdateType.ViewEmail, (Strings.DetailsEmail, 0L, "jane.doe@company.example").ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewBusiness, (Strings.DetailsBusiness, 0L, "Sample & Partners").ToTuple());

                AddSection(properties, Strings.DetailsAssignedTo);
                // Data is the UserDto itself rather than a tuple, matching the direct cast in
                // Save.
                AddProperty(properties, ViewAspect.Assignee, CommandAspect.Assign,
                    CaseUpdateType.Assign, activeAssignee);

                AddSection(properties, Strings.DetailsProperties);
                // Select rows pass (label, selected id, selected text). The text is looked up
                // again on each fetch, so storing only the id in Save is enough to change what is
                // shown.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.SetCaseStatus, (Strings.DetailsCaseStatus, activeStatus, statuses[activeStatus]).ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.ChangePriority,
                    (Strings.DetailsCasePriority, activePriority, priorities[activePriority]).ToTuple());
                // The three custom rows share SetPropertyChoice and id 0, so Save tells them apart
                // only by CommandAspect.
                AddProperty(properties, ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit,
                    CaseUpdateType.SetPropertyChoice, (customTitle, customText, false).ToTuple(), id: 0, required: true);
                // Data here is a two-item (label, long?) tuple, unlike the three-item tuples of
                // the other rows.
                AddProperty(properties, ViewAspect.SingleLineTextWithDateValue, CommandAspect.DatePick,
                    CaseUpdateType.SetPropertyChoice, ("Custom Date", customDate).ToTuple(), id: 0, required: true);
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.SetPropertyChoice, ("Custom selectable", activeCustomSelection,
                        customSelection[activeCustomSelection]).ToTuple(), id: 0, required: true);

                return new CaseDetailsResponseViewModel
                {
                    IsEditable = true,
                    Properties = properties
                };
            });
        }

        /// <summary>
        /// Header row: only Extra is set, holding the section title, and Property is left unset.
        /// </summary>
        private void AddSection(List<CaseDetailsItemViewModel> props, string title)
        {
            props.Add(new CaseDetailsItemViewModel { Extra = title });
        }

        private void AddProperty(List<CaseDetailsItemViewModel> props, ViewAspect viewAspect,
            CommandAspect commandAspect, CaseUpdateType updateAspect, object data, long id = 0, bool required = false)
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
        /// Chooses the list by update type: statuses for SetCaseStatus, priorities for
        /// ChangePriority, and customSelection only for a SetPropertyChoice row with command
        /// SingleSelect. Every other property throws NotSupportedException. Each call builds a new
        /// list of (id, text) pairs in dictionary enumeration order, for example the four status
        /// pairs for the status row.
        /// </summary>
        public List<(long, string)> GetOptions(long caseId, Property property)
        {
            if (property.Info.UpdateAspect == CaseUpdateType.SetCaseStatus)
            {
                return statuses.Select(keyVal => (keyVal.Key, keyVal.Value)).ToList();
            }

            if (property.Info.UpdateAspect == CaseUpdateType.ChangePriority)
            {
                return priorities.Select(keyVal => (keyVal.Key, keyVal.Value)).ToList();
            }

            if (property.Info.UpdateAspect == CaseUpdateType.SetPropertyChoice)
            {
                if (property.Info.CommandAspect == CommandAspect.SingleSelect)
                {
                    return customSelection.Select(keyVal => (keyVal.Key, keyVal.Value)).ToList();
                }
            }

            throw new NotSupportedException("Property CommandAspect should be either SingleSelect or MultiSelect");
        }

        /// <summary>
        /// Saves one edited row after the same delay and failure check as FetchAsync. The update
        /// type, and for SetPropertyChoice the command, picks both the target field and the tuple
        /// type for Data. Data of any other shape throws InvalidCastException inside the task. For
        /// example, saving the status row with ("Status", 3, "On Hold") sets activeStatus to 3, and
        /// the next fetch shows "On Hold".
        /// </summary>
        public Task Save(long caseId, Property property)
        {
            return Task.Run(async () =>
            {
                await Task.Delay(1000);

                // A simulated push failure faults the task before any field changes.
                if (CasesIntegrator.Instance.SimulatePushDataException())
                {
                    throw CasesIntegrator.Instance.GetDebugPresetException();
                }

                switch (property.Info.UpdateAspect)
                {
                    case CaseUpdateType.SetCaseDescription:
                        (_, description, _) = (Tuple<string, string, bool>)property.Data;
                        break;
                    case CaseUpdateType.SetCaseStatus:
                        (_, activeStatus, _) = (Tuple<string, long, string>)property.Data;
                        break;
                    case CaseUpdateType.ChangePriority:
                        (_, activePriority, _) = (Tuple<string, long, string>)property.Data;
                        break;
                    case CaseUpdateType.Assign:
                        activeAssignee = (UserDto)property.Data;
                        break;
                    case CaseUpdateType.SetPropertyChoice:
                        // Other command aspects fall through and change nothing.
                        switch (property.Info.CommandAspect)
                        {
                            case CommandAspect.SingleSelect:
                                (_, activeCustomSelection, _) = (Tuple<string, long, string>)property.Data;
                                break;
                            case CommandAspect.DatePick:
                                (_, customDate) = (Tuple<string, long?>)property.Data;
                                break;
                            case CommandAspect.TextEdit:
                                (_, customText, _) = (Tuple<string, string, bool>)property.Data;
                                break;
                        }

                        break;
                }
            });
        }
    }
}
