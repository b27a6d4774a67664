/*
 * Turns an assignee DTO into a row for an assignee picker, with initials taken from the display
 * name and a selection flag the caller can set.
 */
using Feature.Cases.Assignees.Serializable;
using PlatformSDK.Core.Extensions;

namespace Feature.Cases.Assignees.ViewModels
{
    public class CaseAssigneeItemViewModel
    {
        public long Id { get; }
        public string Name { get; }
        public string Email { get; }
        public string Initials { get; }
        public bool IsSelected { get; set; }

        /// <summary>
        /// Leaves every property at its default; the mock data source fills Id, Name and Email
        /// through a builder and sets Initials afterwards.
        /// </summary>
        public CaseAssigneeItemViewModel()
        {
        }

        public CaseAssigneeItemViewModel(AssigneeDto dto)
        {
            Id = dto.Id;
            Name = dto.DisplayName;
            Email = dto.Email;
            // A null display name leaves Initials null instead of calling GetInitials.
            Initials = Name?.GetInitials();
        }
    }
}
