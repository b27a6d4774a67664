/*
 * Holds fixed string identifiers grouped by screen area: the detail view, comment stream rows, the
 * project and data-type filter lists, and the filter panel's buttons. Every value starts with
 * text_, button_ or chevron_. In each const group the value equals the field name, so
 * FilterProjectDetails.button_filter_deselect_all is "button_filter_deselect_all".
 */
namespace Feature.CommentsStream.Constants
{
    public static class AccessibilityIds
    {
        /// <summary>
        /// Unlike the other groups these are static readonly, so callers read them at run time
        /// rather than having the string copied into their own code, and the names differ from the
        /// values (Essay is "text_detail_essay").
        /// </summary>
        public static class Detail
        {
            public static readonly string Essay = "text_detail_essay";
            public static readonly string Score = "text_detail_score";
        }

        public static class CommentStreamDetails
        {
            public const string text_comment_stream_project_name = "text_comment_stream_project_name";
            public const string text_comment_stream_score = "text_comment_stream_score";
            public const string text_comment_stream_answer = "text_comment_stream_answer";
            public const string text_comment_stream_date = "text_comment_stream_date";
            public const string text_comment_stream_data_type = "text_comment_stream_data_type";
            public const string text_comment_stream_core_measure = "text_comment_stream_core_measure";
            public const string button_comment_stream_filter = "button_comment_stream_filter";
        }

        public static class FilterProjectDetails
        {
            public const string text_filter_project_name = "text_filter_project_name";
            public const string button_filter_project_toggle = "button_filter_project_toggle";
            public const string text_filter_core_measure = "text_filter_core_measure";
            public const string button_filter_deselect_all = "button_filter_deselect_all";
            public const string button_filter_select_all = "button_filter_select_all";
            /// <summary>
            /// Expand and collapse get distinct identifiers rather than one shared id.
            /// </summary>
            public const string chevron_filter_project_expand = "chevron_filter_project_expand";
            public const string chevron_filter_project_collapse = "chevron_filter_project_collapse";
        }

        public static class FilterTypesDetails
        {
            public const string text_filter_data_type = "text_filter_data_type";
        }

        public static class Filters
        {
            public const string text_filters_list_projects = "text_filters_list_projects";
            public const string text_filters_list_types = "text_filters_list_types";
            public const string button_filters_list_apply = "button_filters_list_apply";
            public const string button_filters_list_reset = "button_filters_list_reset";
        }
    }
}
