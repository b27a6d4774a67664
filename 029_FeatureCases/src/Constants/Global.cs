/*
 * Central store of string constants that give UI elements their identifiers, plus the date format
 * used for comment timestamps. Because these are public const fields, C# copies their values into
 * every assembly that uses them at build time, so changing a value means rebuilding each dependent
 * assembly. Renaming a constant changes only source code, while changing its value changes the
 * identifier that anything searching by that string will see.
 */
namespace Feature.Cases.Constants
{
    public static class Global
    {
        #region Case Details
        /// <summary>
        /// Identifiers for the case details screen; label and field constants come in pairs so a
        /// caption and its value can be targeted separately.
        /// </summary>
        public const string CaseDetails_Title = "text_case_details_title";
        /// <summary>
        /// The back and close values have no case-specific prefix, so the same strings can appear
        /// on other screens.
        /// </summary>
        public const string CaseDetails_BackButton = "button_back";
        public const string CaseDetails_CloseButton = "button_close";
        public const string CaseDetails_DescriptionLabel = "text_description_label";
        public const string CaseDetails_DescriptionField = "text_description_field";
        public const string CaseDetails_CaseIdLabel = "text_case_id_label";
        public const string CaseDetails_CaseIdField = "text_case_id_field";
        public const string CaseDetails_ViewResponseButton = "button_view_response";
        public const string CaseDetails_CaseStatusLabel = "text_status_label";
        public const string CaseDetails_CaseStatusField = "text_status_field";
        public const string CaseDetails_CasePriorityLabel = "text_priority_label";
        public const string CaseDetails_CasePriorityField = "text_priority_field";
        public const string CaseDetails_AssigneeName = "text_assignee_name";
        public const string CaseDetails_AssigneeEmail = "text_assignee_email";
        public const string CaseDetails_AssigneeInitials = "text_assignee_initials";
        public const string CaseDetails_CustomPropertyName = "text_custom_property_name";
        public const string CaseDetails_CustomPropertyValue = "text_custom_property_value";
        public const string CaseDetails_Chevron = "button_chevron";
        /// <summary>
        /// The three tab buttons are grouped here even though two of them open the comments and
        /// history screens.
        /// </summary>
        public const string CaseDetails_Tab = "button_case_details_tab";
        public const string CaseComments_Tab = "button_case_comments_tab";
        public const string CaseHistory_Tab = "button_case_history_tab";
        public const string CaseDetails_ContactEmail = "text_contact_email";
        public const string CaseDetails_ContactFirstName = "text_contact_first_name";
        public const string CaseDetails_ContactLastName = "text_contact_last_name";
        public const string CaseDetails_ContactBusiness = "text_contact_business";
        public const string CaseDetails_ContactPhone = "text_contact_phone";
        #endregion
        #region Case History
        /// <summary>
        /// The history identifiers are short generic strings and apply to each event row.
        /// </summary>
        public const string CaseHistoryEventText = "text_event";
        public const string CaseHistoryEventDate = "text_date";
        #endregion
        #region Comments
        /// <summary>
        /// Comment identifiers follow a different pattern from the groups above: they begin with
        /// "case_" and end with a widget kind such as text_view or button.
        /// </summary>
        public const string CaseCommentsCommentTextField = "case_comments_post_comment_edittext";
        public const string CaseCommentsCommentSendButton = "case_comments_send_button";
        public const string CaseCommentsEmailButton = "case_comments_open_email_button";
        public const string CaseCommentsEmailTextBody = "case_email_text_view";
        public const string CaseCommentsEmailToField = "case_email_recipients_text_view";
        public const string CaseCommentsEmailFromField = "case_email_author_text_view";
        public const string CaseCommentsEmailDate = "case_email_date_text_view";
        public const string CaseCommentsCommentTextBody = "case_comment_text_view";
        public const string CaseCommentsCommentAuthor = "case_comment_author_text_view";
        public const string CaseCommentsCommentDate = "case_comment_date_text_view";
        /// <summary>
        /// .NET custom format: day and month with no leading zeros, four-digit year, then a 12-hour
        /// clock hour with no leading zero, two-digit minutes and the culture's AM/PM designator;
        /// for example, 14:05 is written as 2:05 followed by PM in the invariant culture.
        /// </summary>
        public const string CommentDateTimeFormat = "d/M/yyyy, h:mm tt";
        #endregion
        #region Case List Accessibility ID
        /// <summary>
        /// The constant names match their values exactly, so a search for either string finds both
        /// the declaration and its uses.
        /// </summary>
        public static class CaseListAccessibilityIds
        {
            public const string text_case_list_title = "text_case_list_title";
            public const string button_open_menu = "button_open_menu";
            public const string button_status_tab_name = "button_status_tab_name";
            public const string button_status_tab_count = "button_status_tab_count";
            public const string text_case_title = "text_case_title";
            public const string text_case_description = "text_case_description";
            public const string text_case_priority = "text_case_priority";
            public const string text_case_created_date = "text_case_created_date";
            public const string text_error_modal_body = "text_error_modal_body";
            public const string text_generate_test_crash_modal_body = "text_generate_test_crash_modal_body";
            public const string button_error_modal_ok = "button_error_modal_ok";
        }
        #endregion

        #region New Case
        /// <summary>
        /// Identifiers for the add-case button, the save button and the notification panel in the
        /// case creation flow.
        /// </summary>
        public static class NewCaseAccessibilityIds
        {
            public const string add_case_button = "add_case_button";
            public const string button_save = "button_save";
            public const string notification_panel = "notification_panel";
        }
        #endregion
    }
}
