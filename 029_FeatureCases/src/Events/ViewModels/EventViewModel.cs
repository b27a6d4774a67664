/*
 * Display model for one history entry. The parameterless constructor leaves the properties for a
 * builder to set. The DTO constructor validates required fields, casts the type id to
 * CaseEventType and formats the modified time as a lower-case relative string in local time. It
 * also cuts a leading part of the event text into FirstSectionMainText.
 */
using System.Collections.Generic;
using Feature.Cases.Events.Serializable;
using Feature.Cases.Integration;

namespace Feature.Cases.Events.ViewModels
{
    public class EventViewModel
    {
        public string FirstSectionMainText { get; set; }
        public CaseEventType CaseEventType { get; set; }
        public string MainText { get; set; } = null;
        public string MinorText { get; set; }
        public string Date { get; set; }

        /// <summary>
        /// Tried in this order; the first one found after position 0 decides the cut.
        /// </summary>
        public readonly IEnumerable<string> FirstSectionMainTextTerminators = new string[]{": ", " to ", " of "};

        public EventViewModel()
        {
        }

        public EventViewModel(CaseEventDto dto) 
        {
            // Any missing piece rejects the whole event with InvalidCastException, which aborts
            // the list CaseEventsDataSourceImp is building.
            if (dto.EventType == null || 
                string.IsNullOrEmpty(dto.EventType.EventTypeEventType) || 
                string.IsNullOrEmpty(dto.EventText) || 
                dto.EventType.EventTypeId < 1 || 
                dto.User == null)
            {
                throw new System.InvalidCastException();
            }

            // The cast has no range check, so an id with no named member still yields a
            // CaseEventType value.
            CaseEventType = (CaseEventType)dto.EventType.EventTypeId;

            Date = CasesIntegrator.Instance.ToRelativeString(dto.Modified.ToLocalTime().DateTime)?.ToLower();
            MainText = dto.EventText;

            FindFirstSectionMainText();
            MinorText = dto.User.DisplayName;
        }

        void FindFirstSectionMainText()
        {
            FirstSectionMainText = FirstSection(MainText, FirstSectionMainTextTerminators);
        }

        /// <summary>
        /// Checks terminators in list order, not by where they occur in the text, and cuts after
        /// the terminator minus its last character; for example, "Assigned to Ann" finds " to " at
        /// 8 and gives "Assigned to". A match at index 0 is ignored.
        /// </summary>
        string FirstSection(string allText, IEnumerable<string> terminators)
        {
            foreach (var terminator in terminators)
            {
                int firstTerminatorLocation = allText.IndexOf(terminator);

                if (firstTerminatorLocation > 0)
                {
                    return allText.Substring(0, firstTerminatorLocation + terminator.Length - 1);
                }
            }

            // No terminator after the start, so the whole text is the first section.
            return allText;
        }
    }

}
