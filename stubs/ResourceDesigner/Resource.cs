// Stand-in for the generated resource designer assembly of a .NET for Android app
// (_Microsoft.Android.Resource.Designer): an int for every resource name the code uses, the part R
// plays on Android. The code uses the ids only by name. Each folder's Resource class derives from
// Resource (or ResourceConstant); names are added here as the folders that use them come in.
namespace _Microsoft.Android.Resource.Designer
{
    /// <summary>
    /// Gives each resource name the code uses an int constant, grouped in nested classes by kind
    /// (animation, color, dimension, drawable, font, view id, layout, menu, raw, string, style,
    /// styleable), so code that looks ids up by name compiles and can pass them on. Nothing here
    /// loads or resolves a resource, so an id only serves code that compares or forwards it.
    /// ResourceConstant adds no members and exposes the same nested classes through inheritance.
    /// </summary>
    public class Resource
    {
        public class Animation
        {
            public const int abc_fade_out = 0x7f010001;
            public const int abc_grow_fade_in_from_bottom = 0x7f010002;
            public const int abc_shrink_fade_out_from_bottom = 0x7f010003;
        }
        public class Boolean
        {
            public const int config_reset = 0x7f050001;
        }
        public class Color
        {
            public const int black_lighter = 0x7f060001;
            public const int blue = 0x7f060002;
            public const int blue_lighter = 0x7f060003;
            public const int charcoal = 0x7f060004;
            public const int charcoal_dark = 0x7f060005;
            public const int charcoal_light = 0x7f060006;
            public const int dark = 0x7f060007;
            public const int foresee_red = 0x7f060008;
            public const int gold = 0x7f060009;
            public const int gold_light = 0x7f06000a;
            public const int green = 0x7f06000b;
            public const int grey_100 = 0x7f06000c;
            public const int grey_200 = 0x7f06000d;
            public const int grey_400 = 0x7f06000e;
            public const int grey_600 = 0x7f06000f;
            public const int grey_blue = 0x7f060010;
            public const int orange = 0x7f060011;
            public const int orange_lighter = 0x7f060012;
            public const int purple = 0x7f060013;
            public const int purple_light = 0x7f060014;
            public const int redpink = 0x7f060015;
            public const int tomato_light = 0x7f060016;
            public const int white = 0x7f060017;
        }
        public class Dimension
        {
            public const int ACSLoadingIndicatorSize = 0x7f070001;
            public const int ACSVOCItemLastUpdatedLeftMargin = 0x7f070002;
            public const int case_comments_span = 0x7f070003;
            public const int cases_tab_section_list_icon_label_interval = 0x7f070004;
            public const int common_selectable_item_no_results_height = 0x7f070005;
        }
        public class Drawable
        {
            public const int button_close = 0x7f080001;
            public const int cases_ic_no_data = 0x7f080002;
            public const int cases_ic_resolved = 0x7f080003;
            public const int checkmark_selected = 0x7f080004;
            public const int checkmark_unselected = 0x7f080005;
            public const int common_ic_generic_error = 0x7f080006;
            public const int common_selection_radio_selector = 0x7f080007;
            public const int core_measure_selected_background = 0x7f080008;
            public const int core_measure_unselected_background = 0x7f080009;
            public const int digital = 0x7f08000a;
            public const int divider = 0x7f08000b;
            public const int enterprise = 0x7f08000c;
            public const int feedback_background_negative = 0x7f08000d;
            public const int feedback_background_neutral = 0x7f08000e;
            public const int feedback_background_positive = 0x7f08000f;
            public const int hamburgerMenu = 0x7f080010;
            public const int ic_access_denied = 0x7f080011;
            public const int ic_arrow_back = 0x7f080012;
            public const int ic_arrow_back_black_24dp = 0x7f080013;
            public const int ic_caseszoff = 0x7f080014;
            public const int ic_caseszon = 0x7f080015;
            public const int ic_clear_white = 0x7f080016;
            public const int ic_cloud_off = 0x7f080017;
            public const int ic_commentszoff = 0x7f080018;
            public const int ic_commentszon = 0x7f080019;
            public const int ic_filter_applied = 0x7f08001a;
            public const int ic_filter_empty = 0x7f08001b;
            public const int ic_no_data_error = 0x7f08001c;
            public const int ic_no_internet_error = 0x7f08001d;
            public const int ic_stat_foresee_24px = 0x7f08001e;
            public const int ic_system_error = 0x7f08001f;
            public const int imports = 0x7f080020;
            public const int interactive = 0x7f080021;
            public const int measure_abbreviation_border = 0x7f080030;
            public const int negative_sentiment = 0x7f080022;
            public const int neutral_sentiment = 0x7f080023;
            public const int positive_sentiment = 0x7f080024;
            public const int predictive = 0x7f080025;
            public const int tab_text_color = 0x7f080026;
            public const int toggle_selector = 0x7f080027;
            public const int type_digital = 0x7f080028;
            public const int type_enterprise = 0x7f080029;
            public const int type_imports = 0x7f08002a;
            public const int type_interactive = 0x7f08002b;
            public const int type_predictive = 0x7f08002c;
            public const int user_response_record_mark_not_answered_bgd = 0x7f08002d;
            public const int user_response_record_mark_not_asked_bgd = 0x7f08002e;
            public const int user_response_record_mark_partial_bgd = 0x7f08002f;
            public const int case_initials_background = 0x7f080030;
        }
        public class Font
        {
            public const int font_bold = 0x7f090001;
            public const int font_italic = 0x7f090002;
            public const int font_regular = 0x7f090003;
            public const int font_semibold = 0x7f090004;
            public const int InterBold = 0x7f090005;
            public const int InterItalic = 0x7f090006;
            public const int InterMedium = 0x7f090007;
            public const int InterRegular = 0x7f090008;
            public const int InterSemiBold = 0x7f090009;
        }
        public class Id
        {
            public const int androidActivityIndicator_loadingIndicatorWithError_loadingIndicator = 0x7f0a0001;
            public const int answer_textView = 0x7f0a0002;
            public const int answer_top_spacer = 0x7f0a0003;
            public const int assignees_list_avatar_view = 0x7f0a0004;
            public const int assignees_list_checked_mark = 0x7f0a0005;
            public const int assignees_list_email_tv = 0x7f0a0006;
            public const int assignees_list_error_view = 0x7f0a0007;
            public const int assignees_list_loading_indicator = 0x7f0a0008;
            public const int assignees_list_name_tv = 0x7f0a0009;
            public const int assignees_list_ptrframelayout = 0x7f0a000a;
            public const int assignees_list_recycler_view = 0x7f0a000b;
            public const int assignees_list_search = 0x7f0a0181;
            public const int available_measures_labels_container = 0x7f0a000c;
            public const int available_measures_text_view = 0x7f0a000d;
            public const int back_button = 0x7f0a000e;
            public const int btn_genericerror_tryagain = 0x7f0a000f;
            public const int btnApplyFilters = 0x7f0a0010;
            public const int button_loadingErrorIndicator_action = 0x7f0a0011;
            public const int button_loadingIndicatorWithError_showIndicatorOnly = 0x7f0a0012;
            public const int button_loadingIndicatorWithError_showIndicatorThenHideWithFalseAnimationFlag = 0x7f0a0013;
            public const int button_loadingIndicatorWithError_showIndicatorWithErrorMessage = 0x7f0a0014;
            public const int button_loadingIndicatorWithError_showLogoMessageIndicator = 0x7f0a0015;
            public const int button_open_menu = 0x7f0a0016;
            public const int case_comment_author_text_view = 0x7f0a0017;
            public const int case_comment_date_text_view = 0x7f0a0018;
            public const int case_comment_initials_container = 0x7f0a0019;
            public const int case_comment_initials_text_view = 0x7f0a001a;
            public const int case_comment_inner_container = 0x7f0a001b;
            public const int case_comment_text_view = 0x7f0a001c;
            public const int case_comments_error_view = 0x7f0a001d;
            public const int case_comments_loading_indicator = 0x7f0a001e;
            public const int case_comments_open_email_button = 0x7f0a001f;
            public const int case_comments_post_comment_edittext = 0x7f0a0020;
            public const int case_comments_post_panel_loading = 0x7f0a0021;
            public const int case_comments_recycler_view = 0x7f0a0022;
            public const int case_comments_send_button = 0x7f0a0023;
            public const int case_comments_send_error_text_view = 0x7f0a0024;
            public const int case_details_assignee_chevron = 0x7f0a0025;
            public const int case_details_assignee_email_text_view = 0x7f0a0026;
            public const int case_details_assignee_initials_text_view = 0x7f0a0027;
            public const int case_details_assignee_initials_view = 0x7f0a0028;
            public const int case_details_assignee_name_text_view = 0x7f0a0029;
            public const int case_details_close_menu_item = 0x7f0a002a;
            public const int case_details_date_icon = 0x7f0a002b;
            public const int case_details_date_title = 0x7f0a002c;
            public const int case_details_date_value = 0x7f0a002d;
            public const int case_details_error_view = 0x7f0a002e;
            public const int case_details_link_chevron = 0x7f0a002f;
            public const int case_details_link_text_view = 0x7f0a0030;
            public const int case_details_loading_indicator = 0x7f0a0031;
            public const int case_details_multiline_body_text_view = 0x7f0a0032;
            public const int case_details_multiline_chevron = 0x7f0a0033;
            public const int case_details_multiline_title_text_view = 0x7f0a0034;
            public const int case_details_recycler_view = 0x7f0a0035;
            public const int case_details_required_mark = 0x7f0a0036;
            public const int case_details_save_new_case_item = 0x7f0a0037;
            public const int case_details_section_text_view = 0x7f0a0038;
            public const int case_details_single_select_accessory_image = 0x7f0a0039;
            public const int case_details_single_select_text_detail_view = 0x7f0a003a;
            public const int case_details_single_select_text_view = 0x7f0a003b;
            public const int case_email_author_text_view = 0x7f0a003c;
            public const int case_email_date_text_view = 0x7f0a003d;
            public const int case_email_initials_container = 0x7f0a003e;
            public const int case_email_initials_text_view = 0x7f0a003f;
            public const int case_email_inner_container = 0x7f0a0040;
            public const int case_email_recipients_text_view = 0x7f0a0041;
            public const int case_email_text_view = 0x7f0a0042;
            public const int case_email_to_recipients_text_view = 0x7f0a0043;
            public const int cases_detail_content_container = 0x7f0a0044;
            public const int cases_detail_history_error_view = 0x7f0a0045;
            public const int cases_detail_history_list_loading = 0x7f0a0046;
            public const int cases_detail_history_recycler_view = 0x7f0a0047;
            public const int cases_detail_menu_item = 0x7f0a0048;
            public const int cases_detail_resolve_confirm_btn = 0x7f0a0049;
            public const int cases_detail_resolve_decline_btn = 0x7f0a004a;
            public const int cases_detail_resolve_image_iv = 0x7f0a004b;
            public const int cases_detail_resolve_subtitle_tv = 0x7f0a004c;
            public const int cases_detail_resolve_title_tv = 0x7f0a004d;
            public const int cases_detail_tab_comments_btn = 0x7f0a004e;
            public const int cases_detail_tab_details_btn = 0x7f0a004f;
            public const int cases_detail_tab_history_btn = 0x7f0a0050;
            public const int cases_tab_host_action_bar = 0x7f0a0051;
            public const int cases_tab_host_action_bar_item_count_tv = 0x7f0a0052;
            public const int cases_tab_host_action_bar_item_title_tv = 0x7f0a0053;
            public const int cases_tab_host_content = 0x7f0a0054;
            public const int cases_tab_host_error_view = 0x7f0a0055;
            public const int cases_tab_host_loading_indicator = 0x7f0a0056;
            public const int cases_tab_section_add_case_button = 0x7f0a0057;
            public const int cases_tab_section_error_view = 0x7f0a0058;
            public const int cases_tab_section_list_item_body_tv = 0x7f0a0059;
            public const int cases_tab_section_list_item_created_tv = 0x7f0a005a;
            public const int cases_tab_section_list_item_due_tv = 0x7f0a005b;
            public const int cases_tab_section_list_item_pasdue_iv = 0x7f0a005c;
            public const int cases_tab_section_list_item_priority_tv = 0x7f0a005d;
            public const int cases_tab_section_list_item_title_tv = 0x7f0a005e;
            public const int cases_tab_section_loading_indicator = 0x7f0a005f;
            public const int cases_tab_section_ptrframelayout = 0x7f0a0060;
            public const int cases_tab_section_recycler_view = 0x7f0a0061;
            public const int chevron = 0x7f0a0062;
            public const int clients_list_error_view = 0x7f0a0063;
            public const int clients_list_loading_indicator = 0x7f0a0064;
            public const int clients_list_ptrframelayout = 0x7f0a0065;
            public const int clients_list_recycler_view = 0x7f0a0066;
            public const int clients_list_search = 0x7f0a0067;
            public const int comment_stream_content = 0x7f0a0068;
            public const int comment_stream_error_view = 0x7f0a0069;
            public const int comment_stream_feedback_recyclerview = 0x7f0a006a;
            public const int comment_stream_filter_menu_item = 0x7f0a006b;
            public const int comment_stream_loading_indicator = 0x7f0a006c;
            public const int comment_stream_project_selected_switch = 0x7f0a006d;
            public const int comment_stream_project_title_text_view = 0x7f0a006e;
            public const int comment_stream_projects_deselect_all_button = 0x7f0a006f;
            public const int comment_stream_projects_divider_select_all = 0x7f0a0070;
            public const int comment_stream_projects_recycler_view = 0x7f0a0071;
            public const int comment_stream_projects_select_all_button = 0x7f0a0072;
            public const int comment_stream_tabbar = 0x7f0a0073;
            public const int common_error_view_back_btn = 0x7f0a0074;
            public const int common_error_view_image_iv = 0x7f0a0075;
            public const int common_error_view_text_tv = 0x7f0a0076;
            public const int common_error_view_title_tv = 0x7f0a0077;
            public const int common_fragment_container = 0x7f0a0078;
            public const int common_item_text_view = 0x7f0a0079;
            public const int common_notification_clear_icon = 0x7f0a007a;
            public const int common_notification_panel = 0x7f0a007b;
            public const int common_notification_title = 0x7f0a007c;
            public const int common_options_selection_recycler_view = 0x7f0a007d;
            public const int common_options_selection_resolve_menu_item = 0x7f0a007e;
            public const int common_selectable_item_checkbox = 0x7f0a007f;
            public const int containerChannels = 0x7f0a0080;
            public const int containerProjects = 0x7f0a0081;
            public const int core_measure_root_view = 0x7f0a0082;
            public const int core_measure_text_view = 0x7f0a0083;
            public const int core_measures_count_text_view = 0x7f0a0084;
            public const int core_measures_label_text_view = 0x7f0a0085;
            public const int core_measures_recycler_view = 0x7f0a0086;
            public const int core_measures_recycler_view_container = 0x7f0a0087;
            public const int create_case_recycler_view = 0x7f0a0088;
            public const int cs_channel_checkbox_image_view = 0x7f0a0089;
            public const int cs_channel_title_text_view = 0x7f0a008a;
            public const int cs_channel_type_icon = 0x7f0a008b;
            public const int cs_channels_recycler_view = 0x7f0a008c;
            public const int customer_feedback_detail_view_outer_constraint_layout = 0x7f0a008d;
            public const int customer_feedback_ptrframelayout = 0x7f0a008e;
            public const int data_type_image = 0x7f0a008f;
            public const int data_type_textView = 0x7f0a0090;
            public const int dataType_image = 0x7f0a0091;
            public const int dataType_textView = 0x7f0a0092;
            public const int date_textView = 0x7f0a0093;
            public const int edit_text_action_mode_apply_menu_item = 0x7f0a0094;
            public const int edit_text_body_text_view = 0x7f0a0095;
            public const int edit_text_edit_menu_item = 0x7f0a0096;
            public const int edit_text_title_text_view = 0x7f0a0097;
            public const int error_popup_confirm_button = 0x7f0a0098;
            public const int error_popup_content = 0x7f0a0099;
            public const int error_popup_title = 0x7f0a009a;
            public const int filters_reset_menu_item = 0x7f0a009b;
            public const int fl_indicatorcontainer1 = 0x7f0a009c;
            public const int fl_indicatorcontainer2 = 0x7f0a009d;
            public const int fl_indicatorcontainer3 = 0x7f0a009e;
            public const int frameLayout_loadingErrorIndicator_loadingIndicator = 0x7f0a009f;
            public const int friendlyTime_textView = 0x7f0a00a0;
            public const int history_list_ptrframelayout = 0x7f0a00a1;
            public const int imageview_loadingErrorIndicator_logo = 0x7f0a00a2;
            public const int iv_genericerror_image = 0x7f0a00a3;
            public const int lblChannelsCount = 0x7f0a00a4;
            public const int lblChannelsSelected = 0x7f0a00a5;
            public const int lblChannelsTitle = 0x7f0a00a6;
            public const int lblProjectsCount = 0x7f0a00a7;
            public const int lblProjectsSelected = 0x7f0a00a8;
            public const int lblProjectsTitle = 0x7f0a00a9;
            public const int linearlayout_loadingIndicatorWithError_root = 0x7f0a00aa;
            public const int login_action_button = 0x7f0a00ab;
            public const int login_base_url_edit_text = 0x7f0a00ac;
            public const int login_base_url_help_link = 0x7f0a00ad;
            public const int login_base_url_help_text = 0x7f0a00ae;
            public const int login_content_view = 0x7f0a00af;
            public const int login_debug_fragment_container = 0x7f0a00b0;
            public const int login_error_text_view = 0x7f0a00b1;
            public const int login_overlay_view = 0x7f0a00b2;
            public const int login_password_edit_text = 0x7f0a00b3;
            public const int login_password_group = 0x7f0a00b4;
            public const int login_progress_bar = 0x7f0a00b5;
            public const int login_scroll_view = 0x7f0a00b6;
            public const int login_username_edit_text = 0x7f0a00b7;
            public const int login_username_group = 0x7f0a00b8;
            public const int menu_comment_stream = 0x7f0a00b9;
            public const int menu_home = 0x7f0a00ba;
            public const int menu_legal = 0x7f0a00bb;
            public const int menu_logout = 0x7f0a00bc;
            public const int notification_with_icon_image = 0x7f0a00bd;
            public const int notification_with_icon_text = 0x7f0a00be;
            public const int project_type_image_view = 0x7f0a00bf;
            public const int project_type_text_view = 0x7f0a00c0;
            public const int projectName_textView = 0x7f0a00c1;
            public const int qa_fragment_version_textview = 0x7f0a00c2;
            public const int responseId_textView = 0x7f0a00c3;
            public const int score_image = 0x7f0a00c4;
            public const int score_textView = 0x7f0a00c5;
            public const int score_type_abbreviation = 0x7f0a00c6;
            public const int score_type_abbreviation_container = 0x7f0a00c7;
            public const int scoreType_textView = 0x7f0a00c8;
            public const int sdk_ctx_notification_clear_icon = 0x7f0a00c9;
            public const int sdk_notification_panel = 0x7f0a00ca;
            public const int sdk_notification_title = 0x7f0a00cb;
            public const int search_src_text = 0x7f0a00cc;
            public const int send_email_body_textview = 0x7f0a00cd;
            public const int send_email_loading_indicator = 0x7f0a00ce;
            public const int send_email_menu_item = 0x7f0a00cf;
            public const int send_email_recipients_textview = 0x7f0a00d0;
            public const int send_email_to_label = 0x7f0a00d1;
            public const int shell_bottom_tab_bar = 0x7f0a00d2;
            public const int shell_container = 0x7f0a00d3;
            public const int shell_drawer_layout = 0x7f0a00d4;
            public const int shell_nav_client_list_menu_item = 0x7f0a00d5;
            public const int shell_nav_footer_all_rights_reserved = 0x7f0a00d6;
            public const int shell_nav_footer_copyright = 0x7f0a00d7;
            public const int shell_nav_footer_send_feedback = 0x7f0a00d8;
            public const int shell_nav_footer_version_number = 0x7f0a00d9;
            public const int shell_nav_header_initials_tv = 0x7f0a00da;
            public const int shell_nav_header_subtitle_clickable_area = 0x7f0a00db;
            public const int shell_nav_header_subtitle_text_view = 0x7f0a00dc;
            public const int shell_nav_header_title_text_view = 0x7f0a00dd;
            public const int spinner_environment_selection = 0x7f0a00de;
            public const int spinner_error_selection = 0x7f0a00df;
            public const int surveyResponse_button = 0x7f0a00e0;
            public const int surveyType_textView = 0x7f0a00e1;
            public const int switch_default_autofillCredentials = 0x7f0a00e2;
            public const int switch_default_user = 0x7f0a00e3;
            public const int tab_bar_item = 0x7f0a00e4;
            public const int tab_bar_recyclerview = 0x7f0a00e5;
            public const int tab_bar_textview = 0x7f0a00e6;
            public const int textview_loadingErrorIndicator_message = 0x7f0a00e7;
            public const int toolbar_shell_container = 0x7f0a00e8;
            public const int tv_genericerror_message = 0x7f0a00e9;
            public const int tv_genericerror_title = 0x7f0a00ea;
            public const int two_lines_main_text_view = 0x7f0a00eb;
            public const int two_lines_minor_text_view = 0x7f0a00ec;
            public const int user_response_answers_rv = 0x7f0a00ed;
            public const int user_response_campaign_name_title_tv = 0x7f0a00ee;
            public const int user_response_campaign_name_tv = 0x7f0a00ef;
            public const int user_response_campaign_type_title_tv = 0x7f0a00f0;
            public const int user_response_campaign_type_tv = 0x7f0a00f1;
            public const int user_response_card_header_tv = 0x7f0a00f2;
            public const int user_response_date_time_tv = 0x7f0a00f3;
            public const int user_response_error_view = 0x7f0a00f4;
            public const int user_response_header_view = 0x7f0a00f5;
            public const int user_response_loading_indicator = 0x7f0a00f6;
            public const int user_response_questions_card = 0x7f0a00f7;
            public const int user_response_record_answer_tv = 0x7f0a00f8;
            public const int user_response_record_id_title_tv = 0x7f0a00f9;
            public const int user_response_record_id_tv = 0x7f0a00fa;
            public const int user_response_record_mark_tv = 0x7f0a00fb;
            public const int user_response_record_number_tv = 0x7f0a00fc;
            public const int user_response_record_question_tv = 0x7f0a00fd;
            public const int user_response_survey_name_tv = 0x7f0a00fe;
            public const int view_loadingindicator1 = 0x7f0a00ff;
            public const int view_loadingindicator2 = 0x7f0a0100;
            public const int view_loadingindicator3 = 0x7f0a0101;
        }
        public class Integer
        {
            public const int config_version = 0x7f0b0001;
        }
        public class Layout
        {
            public const int activity_loadingIndicatorWithError = 0x7f0d0001;
            public const int add_case_fragment = 0x7f0d0002;
            public const int assignees_list_fragment = 0x7f0d0003;
            public const int assignees_list_item = 0x7f0d0004;
            public const int case_comment_left_sided_view = 0x7f0d0005;
            public const int case_comment_right_sided_view = 0x7f0d0006;
            public const int case_comments_fragment = 0x7f0d0007;
            public const int case_details_assignee_view = 0x7f0d0008;
            public const int case_details_date_view = 0x7f0d0009;
            public const int case_details_fragment = 0x7f0d000a;
            public const int case_details_link_view = 0x7f0d000b;
            public const int case_details_multiline_view = 0x7f0d000c;
            public const int case_details_section_view = 0x7f0d000d;
            public const int case_details_single_line_view = 0x7f0d000e;
            public const int case_email_left_sided_view = 0x7f0d000f;
            public const int case_email_right_sided_view = 0x7f0d0010;
            public const int cases_detail_fragment = 0x7f0d0011;
            public const int cases_detail_history_fragment = 0x7f0d0012;
            public const int cases_detail_history_item = 0x7f0d0013;
            public const int cases_detail_resolve_fragment = 0x7f0d0014;
            public const int cases_tab_host_fragment = 0x7f0d0015;
            public const int cases_tab_host_tab_bar_item = 0x7f0d0016;
            public const int cases_tab_section_list_fragment = 0x7f0d0017;
            public const int cases_tab_section_list_item = 0x7f0d0018;
            public const int channel_item = 0x7f0d0019;
            public const int channels_fragment = 0x7f0d001a;
            public const int clients_list_fragment = 0x7f0d001b;
            public const int comment_stream_container_fragment = 0x7f0d001c;
            public const int comment_stream_fragment = 0x7f0d001d;
            public const int common_activity = 0x7f0d001e;
            public const int common_error_view_fragment = 0x7f0d001f;
            public const int common_notification_item = 0x7f0d0020;
            public const int common_notification_with_icon = 0x7f0d0021;
            public const int common_options_selection_fragment = 0x7f0d0022;
            public const int common_selectable_item = 0x7f0d0023;
            public const int common_text_only_item = 0x7f0d0024;
            public const int core_measure_item = 0x7f0d0025;
            public const int customer_feedback_detail_view = 0x7f0d0026;
            public const int customer_feedback_view = 0x7f0d0027;
            public const int edit_text_fragment = 0x7f0d0028;
            public const int filters_view = 0x7f0d0029;
            public const int fragment_qa = 0x7f0d002a;
            public const int login_fragment = 0x7f0d002b;
            public const int popup_error_view = 0x7f0d002c;
            public const int project_item = 0x7f0d002d;
            public const int projects_fragment = 0x7f0d002e;
            public const int send_email_fragment = 0x7f0d002f;
            public const int shell_activity = 0x7f0d0030;
            public const int shell_nav_header = 0x7f0d0031;
            public const int tab_bar = 0x7f0d0032;
            public const int tab_bar_item = 0x7f0d0033;
            public const int user_response_fragment = 0x7f0d0034;
            public const int user_response_record_item = 0x7f0d0035;
            public const int view_generic_error = 0x7f0d0036;
            public const int view_loadingErrorIndicator = 0x7f0d0037;
            public const int view_loadingindicator = 0x7f0d0038;
        }
        public class Menu
        {
            public const int assignees_list_menu = 0x7f0e0081;
            public const int case_details_menu = 0x7f0e0001;
            public const int clients_list_menu = 0x7f0e0082;
            public const int comment_stream_menu = 0x7f0e0002;
            public const int common_options_selections_menu = 0x7f0e0003;
            public const int create_case_menu = 0x7f0e0004;
            public const int edit_text_action_mode_menu = 0x7f0e0005;
            public const int edit_text_menu = 0x7f0e0006;
            public const int filters_menu = 0x7f0e0007;
            public const int send_email_fragment_menu = 0x7f0e0008;
            public const int shell_drawer = 0x7f0e0009;
        }
        public class Raw
        {
            public const int config_props = 0x7f110001;
        }
        public class String
        {
            public const int config_id = 0x7f120001;
            public const int default_channel_description = 0x7f120002;
            public const int default_notification_channel_id = 0x7f120003;
            public const int default_notification_channel_name = 0x7f120004;
            public const int drawer_toggle_close_automation_id = 0x7f120005;
            public const int drawer_toggle_open_automation_id = 0x7f120006;
        }
        public class Style
        {
            public const int AnswersTheme = 0x7f130001;
            public const int AnswersTheme_Launcher = 0x7f130002;
        }
        public class Styleable
        {
            public static readonly int[] LoadingIndicator = new int[] { 0x7f040001 };
            public const int LoadingIndicator_indicatorSize = 0;
        }
    }

    /// <summary>The same ids, as the app folder's Resource class sees them.</summary>
    public class ResourceConstant : Resource { }
}
