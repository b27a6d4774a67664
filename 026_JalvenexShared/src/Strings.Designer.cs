namespace Jalvenex.Shared
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Jalvenex.Shared.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please sign out and log in again as a valid Jalvenex Cards user..
        /// </summary>
        public static string AccessDeniedErrorDescription {
            get {
                return ResourceManager.GetString("AccessDeniedErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access Denied.
        /// </summary>
        public static string AccessDeniedErrorTitle {
            get {
                return ResourceManager.GetString("AccessDeniedErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to We’re sorry, but your account has expired. Please contact your administrator.
        /// </summary>
        public static string AccountExpired {
            get {
                return ResourceManager.GetString("AccountExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We’re sorry, but your account has been locked. Please contact your administrator.
        /// </summary>
        public static string AccountLocked {
            get {
                return ResourceManager.GetString("AccountLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select an account.
        /// </summary>
        public static string AccountNotSelectedErrorMessage {
            get {
                return ResourceManager.GetString("AccountNotSelectedErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string AccountPickerCancel {
            get {
                return ResourceManager.GetString("AccountPickerCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        public static string AccountPickerSelect {
            get {
                return ResourceManager.GetString("AccountPickerSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Taken.
        /// </summary>
        public static string ActionsTaken {
            get {
                return ResourceManager.GetString("ActionsTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update the actions taken.
        /// </summary>
        public static string ActionsTakenUpdateError {
            get {
                return ResourceManager.GetString("ActionsTakenUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ADD ACTION TAKEN.
        /// </summary>
        public static string AddActionTakenButtonTitle {
            get {
                return ResourceManager.GetString("AddActionTakenButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Rights Reserved.
        /// </summary>
        public static string AllRightsReserved {
            get {
                return ResourceManager.GetString("AllRightsReserved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply Filter.
        /// </summary>
        public static string ApplyFilter {
            get {
                return ResourceManager.GetString("ApplyFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned To.
        /// </summary>
        public static string AssignedTo {
            get {
                return ResourceManager.GetString("AssignedTo", resourceCulture);
            }
        }
        
        public static string assignees_selector_search_bar_placeholder {
            get {
                return ResourceManager.GetString("assignees_selector_search_bar_placeholder", resourceCulture);
            }
        }
        
        public static string assignees_selector_title {
            get {
                return ResourceManager.GetString("assignees_selector_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update the name of the person assigned to this issue.
        /// </summary>
        public static string AssigneeUpdateError {
            get {
                return ResourceManager.GetString("AssigneeUpdateError", resourceCulture);
            }
        }
        
        public static string attributes_title {
            get {
                return ResourceManager.GetString("attributes_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Back to Login.
        /// </summary>
        public static string BackToLoginButton {
            get {
                return ResourceManager.GetString("BackToLoginButton", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ({0}+).
        /// </summary>
        public static string BadgeSupremumPlaceholder {
            get {
                return ResourceManager.GetString("BadgeSupremumPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string button_cancel {
            get {
                return ResourceManager.GetString("button_cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go.
        /// </summary>
        public static string button_go {
            get {
                return ResourceManager.GetString("button_go", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string button_next {
            get {
                return ResourceManager.GetString("button_next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string button_save {
            get {
                return ResourceManager.GetString("button_save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try Again.
        /// </summary>
        public static string button_try_again {
            get {
                return ResourceManager.GetString("button_try_again", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to added an action taken.
        /// </summary>
        public static string case_actions_added_event_message {
            get {
                return ResourceManager.GetString("case_actions_added_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to removed an action taken.
        /// </summary>
        public static string case_actions_removed_event_message {
            get {
                return ResourceManager.GetString("case_actions_removed_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to assigned the case to you.
        /// </summary>
        public static string case_assigned_event_message {
            get {
                return ResourceManager.GetString("case_assigned_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to was created by an alert.
        /// </summary>
        public static string case_created_by_alert_event_message {
            get {
                return ResourceManager.GetString("case_created_by_alert_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to opened this case.
        /// </summary>
        public static string case_created_event_message {
            get {
                return ResourceManager.GetString("case_created_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to changed the issue type.
        /// </summary>
        public static string case_issue_type_changed_event_message {
            get {
                return ResourceManager.GetString("case_issue_type_changed_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to changed the priority.
        /// </summary>
        public static string case_priority_changed_event_message {
            get {
                return ResourceManager.GetString("case_priority_changed_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to re-assigned the case to you.
        /// </summary>
        public static string case_reassigned_event_message {
            get {
                return ResourceManager.GetString("case_reassigned_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to changed the status.
        /// </summary>
        public static string case_status_changed_event_message {
            get {
                return ResourceManager.GetString("case_status_changed_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to changed the summary and/or description.
        /// </summary>
        public static string case_summary_changed_event_message {
            get {
                return ResourceManager.GetString("case_summary_changed_event_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned To.
        /// </summary>
        public static string CaseAssigneeTitle {
            get {
                return ResourceManager.GetString("CaseAssigneeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Note.
        /// </summary>
        public static string CaseCommentInternalNote {
            get {
                return ResourceManager.GetString("CaseCommentInternalNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string CaseDetails {
            get {
                return ResourceManager.GetString("CaseDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSAT.
        /// </summary>
        public static string CaseDetailsMeasureRowTitle {
            get {
                return ResourceManager.GetString("CaseDetailsMeasureRowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NPS.
        /// </summary>
        public static string CaseDetailsNpsRowTitle {
            get {
                return ResourceManager.GetString("CaseDetailsNpsRowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Great news! This case has been reviewed and resolved.
        /// 
        ///Case ID: {0}.
        /// </summary>
        public static string CaseResolvedMessageFormat {
            get {
                return ResourceManager.GetString("CaseResolvedMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cases.
        /// </summary>
        public static string Cases {
            get {
                return ResourceManager.GetString("Cases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cases Detail.
        /// </summary>
        public static string cases_deck_footer_button_title {
            get {
                return ResourceManager.GetString("cases_deck_footer_button_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cases Overview.
        /// </summary>
        public static string cases_deck_title {
            get {
                return ResourceManager.GetString("cases_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to History.
        /// </summary>
        public static string CasesDetailsHistory {
            get {
                return ResourceManager.GetString("CasesDetailsHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reply to Customer.
        /// </summary>
        public static string CasesDetailsReplyToCustomer {
            get {
                return ResourceManager.GetString("CasesDetailsReplyToCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due Date.
        /// </summary>
        public static string CasesListDueDate {
            get {
                return ResourceManager.GetString("CasesListDueDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (No promoter comments provided).
        /// </summary>
        public static string CasesListItemNoCommentProvided {
            get {
                return ResourceManager.GetString("CasesListItemNoCommentProvided", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no issues that match the filter you&#39;ve selected..
        /// </summary>
        public static string CasesListNoDataTemplate {
            get {
                return ResourceManager.GetString("CasesListNoDataTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string CasesListPriorityLow {
            get {
                return ResourceManager.GetString("CasesListPriorityLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Priority.
        /// </summary>
        public static string CasesListPrioritySuffix {
            get {
                return ResourceManager.GetString("CasesListPrioritySuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolve.
        /// </summary>
        public static string CasesResolve {
            get {
                return ResourceManager.GetString("CasesResolve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issues.
        /// </summary>
        public static string CasesShort {
            get {
                return ResourceManager.GetString("CasesShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string CaseStatus {
            get {
                return ResourceManager.GetString("CaseStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update the status of this issue..
        /// </summary>
        public static string CaseStatusUpdateError {
            get {
                return ResourceManager.GetString("CaseStatusUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change.
        /// </summary>
        public static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot load file.
        /// </summary>
        public static string client_download_error_text {
            get {
                return ResourceManager.GetString("client_download_error_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewer Error.
        /// </summary>
        public static string client_download_error_title {
            get {
                return ResourceManager.GetString("client_download_error_title", resourceCulture);
            }
        }
        
        public static string client_selector_search_bar_placeholder {
            get {
                return ResourceManager.GetString("client_selector_search_bar_placeholder", resourceCulture);
            }
        }
        
        public static string client_selector_title {
            get {
                return ResourceManager.GetString("client_selector_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string close {
            get {
                return ResourceManager.GetString("close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment Stream.
        /// </summary>
        public static string CommentStream {
            get {
                return ResourceManager.GetString("CommentStream", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to configure.
        /// </summary>
        public static string ConfigureButton {
            get {
                return ResourceManager.GetString("ConfigureButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes, Resolve Case.
        /// </summary>
        public static string ConfirmCaseWasResolvedButtonTitle {
            get {
                return ResourceManager.GetString("ConfirmCaseWasResolvedButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolve The Case.
        /// </summary>
        public static string ConfirmResolveCaseButtonTitle {
            get {
                return ResourceManager.GetString("ConfirmResolveCaseButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you ready to resolve the case?.
        /// </summary>
        public static string ConfirmResolveCaseSubtitle {
            get {
                return ResourceManager.GetString("ConfirmResolveCaseSubtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resolve the case.
        /// </summary>
        public static string ConfirmResolveCaseTitle {
            get {
                return ResourceManager.GetString("ConfirmResolveCaseTitle", resourceCulture);
            }
        }
        
        public static string ContinueToApp {
            get {
                return ResourceManager.GetString("ContinueToApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password has expired. Please contact your administrator to get a new password.
        /// </summary>
        public static string CredentialsExpired {
            get {
                return ResourceManager.GetString("CredentialsExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSAT.
        /// </summary>
        public static string CSAT {
            get {
                return ResourceManager.GetString("CSAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer Info.
        /// </summary>
        public static string CustomerInfo {
            get {
                return ResourceManager.GetString("CustomerInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save {0} for this issue - please try again.
        /// </summary>
        public static string CustomPropertyUpdateError {
            get {
                return ResourceManager.GetString("CustomPropertyUpdateError", resourceCulture);
            }
        }

        public static string cx_journey_deck_footer_button_title {
            get {
                return ResourceManager.GetString("cx_journey_deck_footer_button_title", resourceCulture);
            }
        }
        
        public static string cx_journey_deck_nps_title {
            get {
                return ResourceManager.GetString("cx_journey_deck_nps_title", resourceCulture);
            }
        }
        
        public static string cx_journey_deck_title {
            get {
                return ResourceManager.GetString("cx_journey_deck_title", resourceCulture);
            }
        }

        public static string cx_journey_respondents_warning {
            get {
                return ResourceManager.GetString("cx_journey_respondents_warning", resourceCulture);
            }
        }
        
        public static string cx_survey {
            get {
                return ResourceManager.GetString("cx_survey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CEM Pulse.
        /// </summary>
        public static string CxJourney {
            get {
                return ResourceManager.GetString("CxJourney", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Measure.
        /// </summary>
        public static string CxJourneyMeasureHeader {
            get {
                return ResourceManager.GetString("CxJourneyMeasureHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NPS.
        /// </summary>
        public static string CxJourneyNpsHeader {
            get {
                return ResourceManager.GetString("CxJourneyNpsHeader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CX Pulse.
        /// </summary>
        public static string CxPulse {
            get {
                return ResourceManager.GetString("CxPulse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&#39;t Save Credentials.
        /// </summary>
        public static string DisableAutofillCredentials {
            get {
                return ResourceManager.GetString("DisableAutofillCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not now.
        /// </summary>
        public static string DismissResolveCaseButtonTitle {
            get {
                return ResourceManager.GetString("DismissResolveCaseButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&#39;t know.
        /// </summary>
        public static string DontKnow {
            get {
                return ResourceManager.GetString("DontKnow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Due Date.
        /// </summary>
        public static string DueDate {
            get {
                return ResourceManager.GetString("DueDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save the new due date for this issue.
        /// </summary>
        public static string DueDateUpdateError {
            get {
                return ResourceManager.GetString("DueDateUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}.
        /// </summary>
        public static string edit_text_action_mode_title {
            get {
                return ResourceManager.GetString("edit_text_action_mode_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View {0}.
        /// </summary>
        public static string edit_text_body_non_editable_placeholder {
            get {
                return ResourceManager.GetString("edit_text_body_non_editable_placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit {0}.
        /// </summary>
        public static string edit_text_body_placeholder {
            get {
                return ResourceManager.GetString("edit_text_body_placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string edit_text_confirmation_cancel {
            get {
                return ResourceManager.GetString("edit_text_confirmation_cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard.
        /// </summary>
        public static string edit_text_confirmation_discard {
            get {
                return ResourceManager.GetString("edit_text_confirmation_discard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discard Changes.
        /// </summary>
        public static string edit_text_confirmation_discard_changes {
            get {
                return ResourceManager.GetString("edit_text_confirmation_discard_changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to discard your changes to {0}?.
        /// </summary>
        public static string edit_text_confirmation_message {
            get {
                return ResourceManager.GetString("edit_text_confirmation_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string edit_text_confirmation_save {
            get {
                return ResourceManager.GetString("edit_text_confirmation_save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Changes.
        /// </summary>
        public static string edit_text_confirmation_save_changes {
            get {
                return ResourceManager.GetString("edit_text_confirmation_save_changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add {0} Title....
        /// </summary>
        public static string edit_text_title_placeholder {
            get {
                return ResourceManager.GetString("edit_text_title_placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit
        ///Action Taken.
        /// </summary>
        public static string EditActionTakenButtonTitle {
            get {
                return ResourceManager.GetString("EditActionTakenButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Credentials.
        /// </summary>
        public static string EnableAutofillCredentials {
            get {
                return ResourceManager.GetString("EnableAutofillCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect login credentials were entered.  Please try again..
        /// </summary>
        public static string error_credentials_incorrect {
            get {
                return ResourceManager.GetString("error_credentials_incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username or Password was left blank. Please try again..
        /// </summary>
        public static string error_credentials_missing {
            get {
                return ResourceManager.GetString("error_credentials_missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DISMISS.
        /// </summary>
        public static string error_dialog_button_text {
            get {
                return ResourceManager.GetString("error_dialog_button_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait a few minutes and try again..
        /// </summary>
        public static string error_dialog_message {
            get {
                return ResourceManager.GetString("error_dialog_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Something Went Wrong.
        /// </summary>
        public static string error_dialog_title {
            get {
                return ResourceManager.GetString("error_dialog_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the server. Please verify that you are connected to the Wi-Fi or network, then retry enabling the server. If the problem persists, contact your system administrator..
        /// </summary>
        public static string error_network {
            get {
                return ResourceManager.GetString("error_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Measures were found. Please check the Configuration file and ensure that there is at least one Measure that the User can view..
        /// </summary>
        public static string error_no_measures {
            get {
                return ResourceManager.GetString("error_no_measures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait a few minutes and try again. If this problem persists, please contact support..
        /// </summary>
        public static string error_unknown {
            get {
                return ResourceManager.GetString("error_unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Escalate Case.
        /// </summary>
        public static string EscalateButtonTitle {
            get {
                return ResourceManager.GetString("EscalateButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to update escalation status for this issue.
        /// </summary>
        public static string EscalateUpdateError {
            get {
                return ResourceManager.GetString("EscalateUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responses.
        /// </summary>
        public static string feedback_summary_count {
            get {
                return ResourceManager.GetString("feedback_summary_count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feedback Summary.
        /// </summary>
        public static string feedback_summary_deck_title {
            get {
                return ResourceManager.GetString("feedback_summary_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Satisfied.
        /// </summary>
        public static string feedback_summary_rating {
            get {
                return ResourceManager.GetString("feedback_summary_rating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Website.
        /// </summary>
        public static string feedback_summary_website {
            get {
                return ResourceManager.GetString("feedback_summary_website", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Feedback Survey.
        /// </summary>
        public static string feedback_survey {
            get {
                return ResourceManager.GetString("feedback_survey", resourceCulture);
            }
        }
        
        public static string filter_name_hint {
            get {
                return ResourceManager.GetString("filter_name_hint", resourceCulture);
            }
        }
        
        public static string filter_name_title {
            get {
                return ResourceManager.GetString("filter_name_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchy.
        /// </summary>
        public static string FilterHierarchy {
            get {
                return ResourceManager.GetString("FilterHierarchy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Hierarchies.
        /// </summary>
        public static string FilterLeaderboard {
            get {
                return ResourceManager.GetString("FilterLeaderboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure.
        /// </summary>
        public static string FilterMeasure {
            get {
                return ResourceManager.GetString("FilterMeasure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string FilterPlaceholder {
            get {
                return ResourceManager.GetString("FilterPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rank By.
        /// </summary>
        public static string FilterRankBy {
            get {
                return ResourceManager.GetString("FilterRankBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filters.
        /// </summary>
        public static string filters_title {
            get {
                return ResourceManager.GetString("filters_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOC Feed.
        /// </summary>
        public static string FilterVocFeed {
            get {
                return ResourceManager.GetString("FilterVocFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1st.
        /// </summary>
        public static string FirstPlace {
            get {
                return ResourceManager.GetString("FirstPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forgot password?.
        /// </summary>
        public static string ForgotPassword {
            get {
                return ResourceManager.GetString("ForgotPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Future Behaviors.
        /// </summary>
        public static string future_behavior {
            get {
                return ResourceManager.GetString("future_behavior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Future Behaviors Overview.
        /// </summary>
        public static string future_behavior_deck_title {
            get {
                return ResourceManager.GetString("future_behavior_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to Issues.
        /// </summary>
        public static string generic_error_dialog_dismiss_button_title {
            get {
                return ResourceManager.GetString("generic_error_dialog_dismiss_button_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        public static string GenericCaseErrorButtonTitle {
            get {
                return ResourceManager.GetString("GenericCaseErrorButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We&#39;re sorry, please try again.
        /// </summary>
        public static string GenericCaseErrorDescription {
            get {
                return ResourceManager.GetString("GenericCaseErrorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry!.
        /// </summary>
        public static string GenericCaseErrorTitle {
            get {
                return ResourceManager.GetString("GenericCaseErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Something has gone wrong. Please submit a ticket to technical support for assistance in resolving this issue..
        /// </summary>
        public static string GenericError {
            get {
                return ResourceManager.GetString("GenericError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        public static string GenericPopupConfirmButtonTitle {
            get {
                return ResourceManager.GetString("GenericPopupConfirmButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Something Went Wrong. Please try again.
        ///Error Code: {0}.
        /// </summary>
        public static string GenericPopupErrorContent {
            get {
                return ResourceManager.GetString("GenericPopupErrorContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OOPS.
        /// </summary>
        public static string GenericPopupErrorTitle {
            get {
                return ResourceManager.GetString("GenericPopupErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to has dropped.
        /// </summary>
        public static string has_dropped {
            get {
                return ResourceManager.GetString("has_dropped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to has gained.
        /// </summary>
        public static string has_gained {
            get {
                return ResourceManager.GetString("has_gained", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Hierarchy.
        /// </summary>
        public static string hierarchy_editor_title_add {
            get {
                return ResourceManager.GetString("hierarchy_editor_title_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Hierarchy.
        /// </summary>
        public static string hierarchy_editor_title_edit {
            get {
                return ResourceManager.GetString("hierarchy_editor_title_edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hierarchy Tree.
        /// </summary>
        public static string hierarchy_tree_title {
            get {
                return ResourceManager.GetString("hierarchy_tree_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Score.
        /// </summary>
        public static string HighScore {
            get {
                return ResourceManager.GetString("HighScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impact.
        /// </summary>
        public static string impact {
            get {
                return ResourceManager.GetString("impact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Credentials.
        /// </summary>
        public static string InvalidCredentials {
            get {
                return ResourceManager.GetString("InvalidCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password was left blank, please enter it and try again..
        /// </summary>
        public static string InvalidLoginCredentialErrorMessage {
            get {
                return ResourceManager.GetString("InvalidLoginCredentialErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Issue Type.
        /// </summary>
        public static string IssueType {
            get {
                return ResourceManager.GetString("IssueType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to
        ///Unable to update the issue type..
        /// </summary>
        public static string IssueTypeUpdateError {
            get {
                return ResourceManager.GetString("IssueTypeUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Just now.
        /// </summary>
        public static string JustNow {
            get {
                return ResourceManager.GetString("JustNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See {0}’s individual scores below.
        /// </summary>
        public static string largest_diff_1 {
            get {
                return ResourceManager.GetString("largest_diff_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operator with the largest difference between their {0} score today vs. {1} day{2} ago is {3}.
        /// </summary>
        public static string largest_diff_2_model {
            get {
                return ResourceManager.GetString("largest_diff_2_model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operator with the largest difference between their NPS score today vs. {0} day{1} ago is {2}.
        /// </summary>
        public static string largest_diff_2_nps {
            get {
                return ResourceManager.GetString("largest_diff_2_nps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator with the Largest Drop.
        /// </summary>
        public static string largest_drop {
            get {
                return ResourceManager.GetString("largest_drop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operator with the Largest Gain.
        /// </summary>
        public static string largest_gain {
            get {
                return ResourceManager.GetString("largest_gain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leaderboard.
        /// </summary>
        public static string Leaderboard {
            get {
                return ResourceManager.GetString("Leaderboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leaderboard..
        /// </summary>
        public static string leaderboard_filter_title {
            get {
                return ResourceManager.GetString("leaderboard_filter_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leaderboard.
        /// </summary>
        public static string LeaderboardTitle {
            get {
                return ResourceManager.GetString("LeaderboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legal.
        /// </summary>
        public static string Legal {
            get {
                return ResourceManager.GetString("Legal", resourceCulture);
            }
        }
        
        public static string LegalUrl {
            get {
                return ResourceManager.GetString("LegalUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging In.
        /// </summary>
        public static string LoggingIn {
            get {
                return ResourceManager.GetString("LoggingIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging Out.
        /// </summary>
        public static string LoggingOut {
            get {
                return ResourceManager.GetString("LoggingOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string login_login {
            get {
                return ResourceManager.GetString("login_login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string login_password_label {
            get {
                return ResourceManager.GetString("login_password_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string login_username_label {
            get {
                return ResourceManager.GetString("login_username_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The entered URL is incorrect. Please try again..
        /// </summary>
        public static string LoginBadUrl {
            get {
                return ResourceManager.GetString("LoginBadUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string LoginBasePasswordHelpLinkText {
            get {
                return ResourceManager.GetString("LoginBasePasswordHelpLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to URL:.
        /// </summary>
        public static string LoginBaseUrlHelpLinkText {
            get {
                return ResourceManager.GetString("LoginBaseUrlHelpLinkText", resourceCulture);
            }
        }
        
        public static string LoginBaseUrlHelpLinkUrl {
            get {
                return ResourceManager.GetString("LoginBaseUrlHelpLinkUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter URL.
        /// </summary>
        public static string LoginBaseUrlLabel {
            get {
                return ResourceManager.GetString("LoginBaseUrlLabel", resourceCulture);
            }
        }
        
        public static string LoginBaseUrlPlaceholder {
            get {
                return ResourceManager.GetString("LoginBaseUrlPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your MyEngagement URL.
        /// </summary>
        public static string LoginBaseUrlTitle {
            get {
                return ResourceManager.GetString("LoginBaseUrlTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the server. Please verify that you are connected to the Wi-Fi or network, then retry enabling the server. If the problem persists, contact your system administrator..
        /// </summary>
        public static string LoginNetworkUnreachable {
            get {
                return ResourceManager.GetString("LoginNetworkUnreachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password was left blank, please enter it and try again.
        ///.
        /// </summary>
        public static string LoginPasswordEmptyErrorMessage {
            get {
                return ResourceManager.GetString("LoginPasswordEmptyErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter password.
        /// </summary>
        public static string LoginPasswordPlaceholder {
            get {
                return ResourceManager.GetString("LoginPasswordPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select account.
        /// </summary>
        public static string LoginSelectAccountLabel {
            get {
                return ResourceManager.GetString("LoginSelectAccountLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select account.
        /// </summary>
        public static string LoginSelectAccountPlaceholder {
            get {
                return ResourceManager.GetString("LoginSelectAccountPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find MyEngagement at the entered URL. Please, check that the entered URL is correct..
        /// </summary>
        public static string LoginUrlNotFound {
            get {
                return ResourceManager.GetString("LoginUrlNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username was left blank, please enter it and try again..
        /// </summary>
        public static string LoginUsernameEmptyErrorMessage {
            get {
                return ResourceManager.GetString("LoginUsernameEmptyErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter username.
        /// </summary>
        public static string LoginUsernamePlaceholder {
            get {
                return ResourceManager.GetString("LoginUsernamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logout.
        /// </summary>
        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to personalize this view.
        /// </summary>
        public static string LotsOfMeasuresNotificationLink {
            get {
                return ResourceManager.GetString("LotsOfMeasuresNotificationLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your MyEngagement account includes too many Measures for the best user experience. You can {0} to select up to 25 Measures that are important to you..
        /// </summary>
        public static string LotsOfMeasuresNotificationText {
            get {
                return ResourceManager.GetString("LotsOfMeasuresNotificationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Score.
        /// </summary>
        public static string LowScore {
            get {
                return ResourceManager.GetString("LowScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure.
        /// </summary>
        public static string Measure {
            get {
                return ResourceManager.GetString("Measure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measure Detail.
        /// </summary>
        public static string measure_detail_title {
            get {
                return ResourceManager.GetString("measure_detail_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server is unreachable. Please verify the configured URL, check that you are connected to the network or VPN.
        ///.
        /// </summary>
        public static string NetworkUnreachable {
            get {
                return ResourceManager.GetString("NetworkUnreachable", resourceCulture);
            }
        }
        
        public static string ninety_day_trend_short_title {
            get {
                return ResourceManager.GetString("ninety_day_trend_short_title", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 90 Day CSat.
        /// </summary>
        public static string NinetyDayCSat {
            get {
                return ResourceManager.GetString("NinetyDayCSat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 90 Day NPS Score.
        /// </summary>
        public static string NinetyDayNpsScore {
            get {
                return ResourceManager.GetString("NinetyDayNpsScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 90 Day Score.
        /// </summary>
        public static string NinetyDayScore {
            get {
                return ResourceManager.GetString("NinetyDayScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 90 Days.
        /// </summary>
        public static string NinetyDayShortTitle {
            get {
                return ResourceManager.GetString("NinetyDayShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No apps installed available for calling.
        /// </summary>
        public static string no_apps_for_calling {
            get {
                return ResourceManager.GetString("no_apps_for_calling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No apps installed available for sending emails.
        /// </summary>
        public static string no_apps_for_email {
            get {
                return ResourceManager.GetString("no_apps_for_email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No data returned from the API. Please check the data model and try again..
        /// </summary>
        public static string no_data_error_message {
            get {
                return ResourceManager.GetString("no_data_error_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data.
        /// </summary>
        public static string no_data_error_title {
            get {
                return ResourceManager.GetString("no_data_error_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the server. Please verify that you are connected to the Wi-Fi or network, then retry enabling the server. If the problem persists, contact your system administrator..
        /// </summary>
        public static string no_internet_error_message {
            get {
                return ResourceManager.GetString("no_internet_error_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Internet.
        /// </summary>
        public static string no_internet_error_title {
            get {
                return ResourceManager.GetString("no_internet_error_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log In.
        /// </summary>
        public static string no_measures_error_confirm_button {
            get {
                return ResourceManager.GetString("no_measures_error_confirm_button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Measures were found. Please check the Configuration file and ensure that there is at least one Measure that the User can view..
        /// </summary>
        public static string no_measures_error_text {
            get {
                return ResourceManager.GetString("no_measures_error_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There’s currently no history to display for this case..
        /// </summary>
        public static string NoCaseDataHistoryMessage {
            get {
                return ResourceManager.GetString("NoCaseDataHistoryMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No History.
        /// </summary>
        public static string NoCaseDataHistoryTitle {
            get {
                return ResourceManager.GetString("NoCaseDataHistoryTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Response.
        /// </summary>
        public static string NoResponse {
            get {
                return ResourceManager.GetString("NoResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Results Found.
        /// </summary>
        public static string NoResultsFound {
            get {
                return ResourceManager.GetString("NoResultsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notifications.
        /// </summary>
        public static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No User Responses.
        /// </summary>
        public static string NoUserResponses {
            get {
                return ResourceManager.GetString("NoUserResponses", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No user responses found for this case..
        /// </summary>
        public static string NoUserResponsesFoundForThisCase {
            get {
                return ResourceManager.GetString("NoUserResponsesFoundForThisCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NPS.
        /// </summary>
        public static string NPS {
            get {
                return ResourceManager.GetString("NPS", resourceCulture);
            }
        }

        public static string offline_error_message {
            get {
                return ResourceManager.GetString("offline_error_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 Hours.
        /// </summary>
        public static string one_day_trend_short_title {
            get {
                return ResourceManager.GetString("one_day_trend_short_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 Hour CSat.
        /// </summary>
        public static string OneDayCSat {
            get {
                return ResourceManager.GetString("OneDayCSat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 Hour NPS Score.
        /// </summary>
        public static string OneDayNpsScore {
            get {
                return ResourceManager.GetString("OneDayNpsScore", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 24 Hour Score.
        /// </summary>
        public static string OneDayScore {
            get {
                return ResourceManager.GetString("OneDayScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 Hours.
        /// </summary>
        public static string OneDayShortTitle {
            get {
                return ResourceManager.GetString("OneDayShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CES SPEAK.
        /// </summary>
        public static string OpenEnd {
            get {
                return ResourceManager.GetString("OpenEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Score - Past 7 days.
        /// </summary>
        public static string past_7_days {
            get {
                return ResourceManager.GetString("past_7_days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone Number.
        /// </summary>
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferred Contact.
        /// </summary>
        public static string PreferredContact {
            get {
                return ResourceManager.GetString("PreferredContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impact by Measure.
        /// </summary>
        public static string priorities_by_element_deck_title {
            get {
                return ResourceManager.GetString("priorities_by_element_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This measure&#39;s impact on {0} is expected to be {1} &quot;{2}&quot;!
        /// </summary>
        public static string priorities_by_element_has_data_first_part {
            get {
                return ResourceManager.GetString("priorities_by_element_has_data_first_part", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See {0}
        ///&#39;s impact on other {1}s below..
        /// </summary>
        public static string priorities_by_element_has_data_second_part {
            get {
                return ResourceManager.GetString("priorities_by_element_has_data_second_part", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wow! We don&#39;t actually have enough data to calculate the impact this measure will have on {0}.
        ///.
        /// </summary>
        public static string priorities_by_element_no_data_first_part {
            get {
                return ResourceManager.GetString("priorities_by_element_no_data_first_part", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analytics recommends trying to improve a different measure instead..
        /// </summary>
        public static string priorities_by_element_no_data_second_part {
            get {
                return ResourceManager.GetString("priorities_by_element_no_data_second_part", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impact.
        /// </summary>
        public static string priorities_by_measure_and {
            get {
                return ResourceManager.GetString("priorities_by_measure_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Impact by Measure.
        /// </summary>
        public static string priorities_by_measure_deck_title {
            get {
                return ResourceManager.GetString("priorities_by_measure_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to See how this measure&#39;s score or relationship with NPS would impact the average enterprise score..
        /// </summary>
        public static string priorities_by_measure_message {
            get {
                return ResourceManager.GetString("priorities_by_measure_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Priority.
        /// </summary>
        public static string PriorityLevel {
            get {
                return ResourceManager.GetString("PriorityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to
        /// Unable to change priority.
        /// </summary>
        public static string PriorityUpdateError {
            get {
                return ResourceManager.GetString("PriorityUpdateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Privacy Policy.
        /// </summary>
        public static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your current 1<sup>st</sup> Choice will be replaced: .
        /// </summary>
        public static string ranking_1 {
            get {
                return ResourceManager.GetString("ranking_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Redirecting to Login.
        /// </summary>
        public static string RedirectingToLogin {
            get {
                return ResourceManager.GetString("RedirectingToLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot refresh the feed queries. Please restart the app.
        ///.
        /// </summary>
        public static string refresh_error_message {
            get {
                return ResourceManager.GetString("refresh_error_message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh Error.
        /// </summary>
        public static string refresh_error_title {
            get {
                return ResourceManager.GetString("refresh_error_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password has expired. Please contact your administrator..
        /// </summary>
        public static string RefreshTokenExpired {
            get {
                return ResourceManager.GetString("RefreshTokenExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} day ago.
        /// </summary>
        public static string relative_date_day {
            get {
                return ResourceManager.GetString("relative_date_day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} days ago.
        /// </summary>
        public static string relative_date_days {
            get {
                return ResourceManager.GetString("relative_date_days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A hour ago.
        /// </summary>
        public static string relative_date_hour {
            get {
                return ResourceManager.GetString("relative_date_hour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} hours ago.
        /// </summary>
        public static string relative_date_hours {
            get {
                return ResourceManager.GetString("relative_date_hours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A minute ago.
        /// </summary>
        public static string relative_date_minute {
            get {
                return ResourceManager.GetString("relative_date_minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} minutes ago.
        /// </summary>
        public static string relative_date_minutes {
            get {
                return ResourceManager.GetString("relative_date_minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Month.
        /// </summary>
        public static string relative_date_month {
            get {
                return ResourceManager.GetString("relative_date_month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} months ago.
        /// </summary>
        public static string relative_date_months {
            get {
                return ResourceManager.GetString("relative_date_months", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} second ago.
        /// </summary>
        public static string relative_date_second {
            get {
                return ResourceManager.GetString("relative_date_second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} seconds ago.
        /// </summary>
        public static string relative_date_seconds {
            get {
                return ResourceManager.GetString("relative_date_seconds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Week.
        /// </summary>
        public static string relative_date_week {
            get {
                return ResourceManager.GetString("relative_date_week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} weeks ago.
        /// </summary>
        public static string relative_date_weeks {
            get {
                return ResourceManager.GetString("relative_date_weeks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A year ago.
        /// </summary>
        public static string relative_date_year {
            get {
                return ResourceManager.GetString("relative_date_year", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} years ago.
        /// </summary>
        public static string relative_date_years {
            get {
                return ResourceManager.GetString("relative_date_years", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string relative_date_yesterday {
            get {
                return ResourceManager.GetString("relative_date_yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Credentials.
        /// </summary>
        public static string remember_me {
            get {
                return ResourceManager.GetString("remember_me", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must enter a reply to the customer.
        /// </summary>
        public static string ReplyToCustomerErrorMessage {
            get {
                return ResourceManager.GetString("ReplyToCustomerErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Body Placeholder.
        /// </summary>
        public static string ReplyToCustomerPlaceholder {
            get {
                return ResourceManager.GetString("ReplyToCustomerPlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset.
        /// </summary>
        public static string ResetAll {
            get {
                return ResourceManager.GetString("ResetAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to resolve case.
        /// </summary>
        public static string ResolveCaseError {
            get {
                return ResourceManager.GetString("ResolveCaseError", resourceCulture);
            }
        }
        
        public static string RespondentCount {
            get {
                return ResourceManager.GetString("RespondentCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Respondent ID.
        /// </summary>
        public static string RespondentId {
            get {
                return ResourceManager.GetString("RespondentId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Respondents.
        /// </summary>
        public static string Respondents {
            get {
                return ResourceManager.GetString("Respondents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Response Details.
        /// </summary>
        public static string ResponseDetails {
            get {
                return ResourceManager.GetString("ResponseDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responses.
        /// </summary>
        public static string Responses {
            get {
                return ResourceManager.GetString("Responses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        public static string Score {
            get {
                return ResourceManager.GetString("Score", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server is unreachable. Please verify the configured URL, check that you are connected to the network or VPN.
        ///.
        /// </summary>
        public static string ServerIsUnreachable {
            get {
                return ResourceManager.GetString("ServerIsUnreachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server is Unreachable.
        /// </summary>
        public static string ServerUnreachable {
            get {
                return ResourceManager.GetString("ServerUnreachable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CEM Pulse.
        /// </summary>
        public static string settings_cxsurvey_title {
            get {
                return ResourceManager.GetString("settings_cxsurvey_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Feedback Survey.
        /// </summary>
        public static string settings_feedback_survey_title {
            get {
                return ResourceManager.GetString("settings_feedback_survey_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Days.
        /// </summary>
        public static string seven_day_trend_short_title {
            get {
                return ResourceManager.GetString("seven_day_trend_short_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Day CSat.
        /// </summary>
        public static string SevenDayCSat {
            get {
                return ResourceManager.GetString("SevenDayCSat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Day NPS Score.
        /// </summary>
        public static string SevenDayNpsScore {
            get {
                return ResourceManager.GetString("SevenDayNpsScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Day Score.
        /// </summary>
        public static string SevenDayScore {
            get {
                return ResourceManager.GetString("SevenDayScore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 7 Days.
        /// </summary>
        public static string SevenDayShortTitle {
            get {
                return ResourceManager.GetString("SevenDayShortTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to stars.
        /// </summary>
        public static string stars {
            get {
                return ResourceManager.GetString("stars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Live Since.
        /// </summary>
        public static string survey_live_since {
            get {
                return ResourceManager.GetString("survey_live_since", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By selecting the &quot;Accept and Continue&quot; button below, I agree that my use of this application is subject to the privacy statement, which may be updated from time to time..
        /// </summary>
        public static string terms_of_service_text {
            get {
                return ResourceManager.GetString("terms_of_service_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms of Service.
        /// </summary>
        public static string TermsOfService {
            get {
                return ResourceManager.GetString("TermsOfService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Detail.
        /// </summary>
        public static string test_deck_footer_button_title {
            get {
                return ResourceManager.GetString("test_deck_footer_button_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Overview.
        /// </summary>
        public static string test_deck_title {
            get {
                return ResourceManager.GetString("test_deck_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30 Days.
        /// </summary>
        public static string thirty_day_trend_short_title {
            get {
                return ResourceManager.GetString("thirty_day_trend_short_title", resourceCulture);
            }
        }
        /// <summary>
        ///   Looks up a localized string similar to 30 Day CSat.
        /// </summary>
        public static string ThirtyDayCSat {
            get {
                return ResourceManager.GetString("ThirtyDayCSat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 30 Day NPS Score.
        /// </summary>
        public static string ThirtyDayNpsScore {
            get {
                return ResourceManager.GetString("ThirtyDayNpsScore", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 30 Day Score.
        /// </summary>
        public static string ThirtyDayScore {
            get {
                return ResourceManager.GetString("ThirtyDayScore", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 30 Days.
        /// </summary>
        public static string ThirtyDayShortTitle {
            get {
                return ResourceManager.GetString("ThirtyDayShortTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Today.
        /// </summary>

        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unauthorized.
        /// </summary>
        public static string Unauthorized {
            get {
                return ResourceManager.GetString("Unauthorized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unfiltered Scores.
        /// </summary>
        public static string unfiltered_title {
            get {
                return ResourceManager.GetString("unfiltered_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please submit a ticket to technical support for assistance in resolving this issue..
        /// </summary>
        public static string unrecoverable_error_description {
            get {
                return ResourceManager.GetString("unrecoverable_error_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Something has gone wrong..
        /// </summary>
        public static string unrecoverable_error_title {
            get {
                return ResourceManager.GetString("unrecoverable_error_title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        public static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Details.
        /// </summary>
        public static string UserDetails {
            get {
                return ResourceManager.GetString("UserDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your account has been disabled. Please contact your administrator.
        /// </summary>
        public static string UserDisabled {
            get {
                return ResourceManager.GetString("UserDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign Name.
        /// </summary>
        public static string UserResponseCampaignName {
            get {
                return ResourceManager.GetString("UserResponseCampaignName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Campaign Type.
        /// </summary>
        public static string UserResponseCampaignType {
            get {
                return ResourceManager.GetString("UserResponseCampaignType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Responses found for this issue’s customer:.
        /// </summary>
        public static string UserResponseCardHeaderText {
            get {
                return ResourceManager.GetString("UserResponseCardHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Answered.
        /// </summary>
        public static string UserResponseNotAnswered {
            get {
                return ResourceManager.GetString("UserResponseNotAnswered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Asked.
        /// </summary>
        public static string UserResponseNotAsked {
            get {
                return ResourceManager.GetString("UserResponseNotAsked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Partial.
        /// </summary>
        public static string UserResponsePartial {
            get {
                return ResourceManager.GetString("UserResponsePartial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record ID.
        /// </summary>
        public static string UserResponseRecordId {
            get {
                return ResourceManager.GetString("UserResponseRecordId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Device Settings &gt; Notifications &gt; Jalvenex.
        /// </summary>
        public static string UserSettingsNotificationsSubtitleAndroid {
            get {
                return ResourceManager.GetString("UserSettingsNotificationsSubtitleAndroid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Device Settings &gt; Notifications &gt; Jalvenex.
        /// </summary>
        public static string UserSettingsNotificationsSubtitleIOS {
            get {
                return ResourceManager.GetString("UserSettingsNotificationsSubtitleIOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off notifications via your device’s settings to stop receiving specific issue notifications:.
        /// </summary>
        public static string UserSettingsNotificationsTitle {
            get {
                return ResourceManager.GetString("UserSettingsNotificationsTitle", resourceCulture);
            }
        }
        
        public static string SyravexSystemsInc {
            get {
                return ResourceManager.GetString("SyravexSystemsInc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Response.
        /// </summary>
        public static string ViewResponse {
            get {
                return ResourceManager.GetString("ViewResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Response
        ///For
        ///This Case.
        /// </summary>
        public static string ViewResponseButtonTitle {
            get {
                return ResourceManager.GetString("ViewResponseButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOC Feed.
        /// </summary>
        public static string VocFeed {
            get {
                return ResourceManager.GetString("VocFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VOC Feed.
        /// </summary>
        public static string VocFeedShort {
            get {
                return ResourceManager.GetString("VocFeedShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Yesterday.
        /// </summary>
        public static string Yesterday {
            get {
                return ResourceManager.GetString("Yesterday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Score....
        /// </summary>
        public static string your_score {
            get {
                return ResourceManager.GetString("your_score", resourceCulture);
            }
        }
    }
}
