/*
 * Builds a case-details form like PropertiesDataSourceMock, but fills it with generated dummy
 * strings and extreme values. These include one-character options, very long labels, an empty
 * email value and a one-digit phone number. FetchAsync, GetOptions and Save follow the same flow:
 * a one-second delay and an optional simulated failure, then either building rows from the private
 * fields or writing an edited row's Data back into them. Each row's Data tuple must keep the shape
 * that Save casts it to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Feature.Cases.Details.Serializable;
using Feature.Cases.Integration;
using Feature.Cases.User.Serializable;
using PlatformSDK.Core.DummyData;

namespace Feature.Cases.Details.ViewModels
{
    public class PropertiesDataSourceStressMock : PropertiesDataSource
    {
        /// <summary>
        /// Generated once, when the instance is created, and replaced only by a SetCaseDescription
        /// save.
        /// </summary>
        private string description =
            DummyDataUtils.GenerateStringOfStrings(0, 100);

        /// <summary>
        /// Status texts range from generated strings to the single character "i". Any id stored in
        /// activeStatus must be a key here, or FetchAsync throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<long, string> statuses =
            new()
            {
                { 1, DummyDataUtils.GenerateStringOfStrings(1, 20) },
                { 2, DummyDataUtils.GenerateStringOfStrings(2, 5) },
                { 3, "i" },
                { 4, DummyDataUtils.GenerateStringOfStrings(4, 20) }
            };

        private long activeStatus = 1;

        /// <summary>
        /// Priority choices used like statuses. Here the default selection, key 1, is the
        /// one-character "i".
        /// </summary>
        private readonly Dictionary<long, string> priorities =
            new()
            {
                { 1, "i" },
                { 2, DummyDataUtils.GenerateStringOfStrings(2, 25) },
                { 3, DummyDataUtils.GenerateStringOfStrings(1, 4) },
                { 4, DummyDataUtils.GenerateStringOfStrings(4, 25) }
            };

        private long activePriority = 1;

        /// <summary>
        /// Username and DisplayName are generated strings with spaces removed and a "W" prefix. An
        /// Assign save replaces the whole object.
        /// </summary>
        private UserDto activeAssignee = new()
        {
            Username = $"W{DummyDataUtils.GenerateStringOfStrings(5, 25).Replace(" ", "")}",
            DisplayName = $"W{DummyDataUtils.GenerateStringOfStrings(6, 25).Replace(" ", "")}",
            Email = DummyDataUtils.GenerateEmail(5, 25)
        };

        /// <summary>
        /// Never written by Save, so this generated title stays fixed for the instance.
        /// </summary>
        private string customTitle =
            DummyDataUtils.GenerateStringOfStrings(7, 100);

        private string customText =
            DummyDataUtils.GenerateStringOfStrings(8, 500);

        /// <summary>
        /// Starting value of the date row. Being nullable, it can be set to null by a DatePick
        /// save.
        /// </summary>
        private long? customDate = 637207497868914960;

        /// <summary>
        /// Options for the custom select row, including the one-character "i" at key 3.
        /// </summary>
        private readonly Dictionary<long, string> customSelection =
            new()
            {
                { 1, DummyDataUtils.GenerateStringOfStrings(1, 20) },
                { 2, DummyDataUtils.GenerateStringOfStrings(2, 20) },
                { 3, "i" },
                { 4, DummyDataUtils.GenerateStringOfStrings(4, 20) }
            };

        private long activeCustomSelection = 1;

        public Task<CaseDetailsResponseViewModel> FetchAsync(long caseId)
        {
            // Any simulated exception surfaces through the returned task.
            return Task.Run(async () =>
            {
                await Task.Delay(1000);

                // A simulated fetch failure faults the task before any rows are built.
                if (CasesIntegrator.Instance.SimulateFetchDataException())
                {
                    throw CasesIntegrator.Instance.GetDebugPresetException();
                }

                var properties = new List<CaseDetailsItemViewModel>();

                AddSection(properties, Strings.DetailsDescription);
                AddProperty(properties, ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit,
                    CaseUpdateType.SetCaseDescription, (Strings.DetailsDescription, description, true).ToTuple());
                AddProperty(properties, ViewAspect.Link, CommandAspect.ViewUserResponse,
                    CaseUpdateType.None, null);

                AddSection(properties, Strings.DetailsContactInfo);
                // Contact rows carry (label, 0, value) tuples. Labels are padded with repeated
                // words, and values are generated. Save ignores these update types.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewFirstName,
                    ($"{Strings.DetailsFirstName} first name first name first name", 0L,
                        DummyDataUtils.GenerateStringOfStrings(5, 25)).ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewLastName, ("ln", 0L,
                        DummyDataUtils.GenerateStringOfStrings(6, 25)).ToTuple());
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Call,
                    CaseUpdateType.ViewPhone,
                    ($"{Strings.DetailsPhone} phone phone phone phone phone phone phone", 0L, "1").ToTuple());
                // The email row's value is an empty string, while its label has generated text
                // appended.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.Email,
                    CaseUpdateType.ViewEmail, ($"{Strings.DetailsEmail} {DummyDataUtils.GenerateStringOfStrings(1, 15)}", 0L,
                        "").ToTuple());
                // The business row's value is produced by GenerateEmail rather than
                // GenerateStringOfStrings.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.None,
                    CaseUpdateType.ViewBusiness, (Strings.DetailsBusiness, 0L,
                        DummyDataUtils.GenerateEmail(10, 25)).ToTuple());

                AddSection(properties, Strings.DetailsAssignedTo);
                // Data is the UserDto itself, matching the direct cast in Save.
                AddProperty(properties, ViewAspect.Assignee, CommandAspect.Assign,
                    CaseUpdateType.Assign, activeAssignee);

                AddSection(properties, Strings.DetailsProperties);
                // The label here is a fixed long literal rather than a Strings resource. The shown
                // text is looked up from statuses on each fetch using the stored id.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.SetCaseStatus,
                    ("Status - very very very very very very long Status", activeStatus, statuses[activeStatus]).ToTuple());
                // A one-character label, paired with the text of the current priority.
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.ChangePriority,
                    ("p", activePriority, priorities[activePriority]).ToTuple());
                // The three custom rows share SetPropertyChoice and id 0, so Save distinguishes
                // them by CommandAspect alone.
                AddProperty(properties, ViewAspect.MultilineTextWithTitle, CommandAspect.TextEdit,
                    CaseUpdateType.SetPropertyChoice, (customTitle, customText, false).ToTuple(), id: 0, required: true);
                // Data is a two-item (label, long?) tuple, unlike the three-item tuples elsewhere.
                AddProperty(properties, ViewAspect.SingleLineTextWithDateValue, CommandAspect.DatePick,
                    CaseUpdateType.SetPropertyChoice, ("Custom Date", customDate).ToTuple(), id: 0, required: true);
                AddProperty(properties, ViewAspect.SingleLineTextWithTextValue, CommandAspect.SingleSelect,
                    CaseUpdateType.SetPropertyChoice,
                    ("Long Custom Field Long Custom Field Long Custom Field", activeCustomSelection,
                        customSelection[activeCustomSelection]).ToTuple(),
                    id: 0, required: true);

                return new CaseDetailsResponseViewModel
                {
                    IsEditable = true,
                    Properties = properties
                };
            });
        }

        /// <summary>
        /// Header row with only Extra set to the section title.
        /// </summary>
        private void AddSection(List<CaseDetailsItemViewModel> props, string title)
        {
            props.Add(new CaseDetailsItemViewModel { Extra = title });
        }

        /// <summary>
        /// Wraps the descriptor and Data in a Property inside a new list item. The id defaults to 0
        /// and required to false.
        /// </summary>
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
        /// Returns statuses for SetCaseStatus, priorities for ChangePriority, and customSelection
        /// only for a SetPropertyChoice row with command SingleSelect. Every other property throws
        /// NotSupportedException. The result is a new list of (id, text) pairs in dictionary
        /// enumeration order.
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

            // The text and date custom rows reach the exception, because only the select row has
            // options.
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
        /// The update type, and for SetPropertyChoice the command, chooses the field and the tuple
        /// cast. A Data value of another shape throws InvalidCastException inside the task. For
        /// example, saving the custom select row with (label, 3, "i") sets activeCustomSelection to
        /// 3.
        /// </summary>
        public Task Save(long caseId, Property property)
        {
            return Task.Run(async () =>
            {
                await Task.Delay(1000);

                // A simulated push failure faults the task before any field is written.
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
                        // Other command aspects leave every field unchanged.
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
