
/*
 * Holds app-wide constants: date format patterns, accessibility identifiers for screens and
 * controls, debug switches, default credentials, and screen and control names.
 */
namespace Jalvenex.Shared.Constants;

public static class Global
{
    /// <summary>
    /// The two short patterns differ only in the year; MMM gives the abbreviated month name and d
    /// the day without a leading zero.
    /// </summary>
    public const string DateFormatWithYear = "MMM d, yyyy";
    public const string DateFormatWithoutYear = "MMM d";
    /// <summary>
    /// H is the 24-hour clock and h the 12-hour clock with tt for the AM/PM marker; MMMM spells the
    /// month out in full.
    /// </summary>
    public const string DateFormatMonthDayAndTime = "MMMM d, H:mm"; //Ex: January 1, 13:00
    public const string DateFormatMonthDayAndTimeAmPm = "MMMM d, h:mm tt"; //Ex: January 1, 01:00 PM
    public const string DateFormatShortDateAndTimeAmPm = "MM/dd/yyyy h:mm tt"; //Ex 05/12/2022 9:51 AM

    public static class AccessibilityId
    {
        public static class ErrorView
        {
            /// <summary>
            /// The ErrorView ids are get-only properties, so they cannot be reassigned.
            /// </summary>
            public static string Title => "ErrorView-Title";
            public static string Message => "ErrorView-Message";
            public static string Image => "ErrorView-Image";
            public static string TryAgain => "ErrorView-TryAgain";
        }

        public static class Login
        {
            /// <summary>
            /// Unlike the const ids elsewhere, these Login ids are static fields that can be
            /// reassigned at run time.
            /// </summary>
            public static string BaseUrl = "login-BaseUrl";
            public static string Username = "login-Username";
            public static string Password = "login-Password";
            public static string NextButton = "login-Next-Button";
            public static string ConfigureButton = "login-Configure-Button";

            public static class QaOptions
            {
                /// <summary>
                /// The QA option ids are const, so their values are compiled into any code that
                /// uses them.
                /// </summary>
                public const string ErrorDropDown = "Login-QaOptions-ErrorDropDown";
                public const string EnvironmentDropDown = "Login-QaOptions-EnvironmentDropDown";
            }
        }

        public static class OptionSelection
        {
            /// <summary>
            /// Title and OptionSelectionRow are static fields too, so they are not compile-time
            /// constants.
            /// </summary>
            public static string Title = "optionSelectionScreen-title";
            public static string OptionSelectionRow = "optionSelectionScreen-row";
        }

        public static class AssigneeDetails
        {
            /// <summary>
            /// Each snake_case id below has a value equal to its own name.
            /// </summary>
            public const string text_assignee_search_field = "text_assignee_search_field";
            public const string text_assignee_name = "text_assignee_name";
            public const string text_assignee_email = "text_assignee_email";
            public const string image_assignee_avatar = "image_assignee_avatar";
            public const string image_assignee_check_mark = "image_assignee_check_mark";
        }

        public static class Cases
        {
            /// <summary>
            /// Cases ids use the Cases- prefix, which the tab ids near the end of this class share.
            /// </summary>
            public const string Title = "Cases-title";
            public const string CaseCell = "Cases-case-cell";
            public const string TabBarItem = "Cases-tabbar-item";
        }

        public static class ResponseDetails
        {
            public const string text_response_details_title = "text_response_details_title";
            public const string button_back = "button_back";
            public const string text_timestamp = "text_timestamp";
            public const string text_survey_name = "text_survey_name";
            public const string text_record_id = "text_record_id";
            public const string text_campaign_name = "text_campaign_name";
            public const string text_campaign_type = "text_campaign_type";
            public const string text_question = "text_question";
            public const string text_answer = "text_answer";
            public const string text_answer_status = "text_answer_status";
        }

        public static class SideMenu
        {
            // menu profile
            public const string text_user_initials = "text_user_initials";
            public const string text_username = "text_username";

            // menu home
            public const string menu_workgroup_selector = "menu_workgroup_selector";
            public const string menu_home = "menu_home";

            public const string menu_comment_stream = "menu_comment_stream";

            public const string menu_legal = "menu_legal"; //Legal menu
            public const string menu_logout = "menu_logout"; //Logout menu

            // footer
            public const string text_version = "text_version";
            public const string text_copyright = "text_copyright";
            public const string text_all_rights_reserved = "text_all_rights_reserved";
            public const string text_send_feedback = "text_send_feedback";
        }
    }

    /// <summary>
    /// Plain value pair of user name and password.
    /// </summary>
    public struct Credentials
    {
        public string Username;
        public string Password;

        public Credentials(string user, string pass)
        {
            Username = user;
            Password = pass;
        }
    }

    /// <summary>
    /// Returns a new default Credentials on each read, with both Username and Password null.
    /// </summary>
    public static Credentials DefaultCredentials => new Credentials { };

    public static class Debug
    {
        /// <summary>
        /// Unset by default, so it holds the default value of Preset until assigned.
        /// </summary>
        public static Jalvenex.Shared.Debug.ChaosMonkey.Preset DefaultErrorPreset;
        public static bool AutofillCredentials = false;
    }

    /// <summary>
    /// Mutable debug switches that start off.
    /// </summary>
    public static bool DEBUG_LoadingIndicators = false;
    public static bool DEBUG_UseDefaultClient = false;

    public const string NetworkTypeParameter = "networkType";

    public const string ScreenNotifications = "Notifications";
    public const string ScreenRootView = "Root";
    public const string ScreenClientSelector = "Client Selector";

    /// <summary>
    /// Client selector ids; the search bar and search button values use the workgroup_selector
    /// wording rather than client.
    /// </summary>
    public const string ClientSelectorSearchBar = "text_workgroup_selector_search_textbox";
    public const string ClientSelectorSearchButton = "text_workgroup_selector_search_button";
    public const string ClientSelectorRowTitle = "text_workgroup_selector_title";
    public const string ClientSelectorRow = "text_workgroup_name";

    /// <summary>
    /// Tab ids for the case screen's history, comments and details tabs.
    /// </summary>
    public const string CaseHistoryTab = "Cases-TabHistory";
    public const string CaseCommentsTab = "Cases-TabComments";
    public const string CaseDetailsTab = "Cases-TabDetails";

    public const string DrawerMenuItemLogOut = "Drawer-MenuItem-LogOut";
    public const string DrawerHeaderToggle = "Drawer-Header-Toggle";

    public const string DrawerClientSearchBar = "Drawer-Header-ClientSearchBar";

    /// <summary>
    /// Aliases the response details back button, so both names hold the same string.
    /// </summary>
    public const string CaseDetails_BackButton = AccessibilityId.ResponseDetails.button_back;
}
