/*
 * Defines the resource and view-factory contract that the cases feature's Android views depend on.
 * A host supplies it by assigning a concrete subclass to the static Instance. Every member is
 * abstract, so the subclass provides all of them: Android resource identifiers for layouts, views,
 * drawables, colors, dimensions and fonts, plus factories for fragments, dividers, loading
 * indicators, notification connectors and pull-to-refresh setup. Views in the feature read
 * Instance at the moment they need an id or a widget. Instance must therefore be assigned before
 * any of those views is created or bound, or the property access throws a NullReferenceException.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using Android.Media;
using Feature.Cases.Assignees.ViewModels;
using PlatformSDK.Core;
using PlatformSDK.Core.Interfaces;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;
using Android.Views.InputMethods;
using Calrofen.UltraPullToRefresh;
using PlatformSDK.Core.OptionSelection;
using Autofac;

namespace Feature.Cases.Droid.Integration
{
    /// <summary>
    /// Base class to integrate the library with custom params
    /// </summary>
    public abstract class CasesResourcesIntegrator
    {
        /// <summary>
        /// Global, settable slot that every consumer reads directly; it holds no default, so it is
        /// null until the host assigns an implementation.
        /// </summary>
        public static CasesResourcesIntegrator Instance { get; set; }

        /// <summary>
        /// Protected so the class can only be instantiated through a subclass.
        /// </summary>
        protected CasesResourcesIntegrator() { }

        /// <summary>
        /// CasesSection passes itself as the RefreshableContent, which lets the implementation
        /// connect the pull gesture to CanDoRefresh and RefreshContent.
        /// </summary>
        public abstract void InitializePtrLayout(PtrFrameLayout frameLayout, Android.Content.Context context,
                                                 RefreshableContent refrashable);

        /// <summary>
        /// onSelected receives the assignee the user picks.
        /// </summary>
        public abstract Fragment BuildAssigneesListFragment(long caseId, long ownerId, Action<CaseAssigneeItemViewModel> onSelected);

        public abstract Fragment BuildUserResponseFragment(long caseId);

        /// <summary>
        /// Both editability flags default to false, and onSuccess defaults to null.
        /// </summary>
        public abstract Fragment BuildTextEditFragment(string title, string body, bool titleIsEditable = false, bool bodyIsEditable = false,
                                                Action<string, string> onSuccess = null);

        public abstract void ShowErrorPopup(Android.Content.Context context, string title, string content, string buttonTitle);

        /// <summary>
        /// The generic optionKey and selectionDelegate share T, so the delegate is typed to the
        /// same key that identifies the selection.
        /// </summary>
        public abstract Fragment BuildOptionSelectionFragment<T>(T optionKey, string[] options, bool allowMultiSelection, string title,
                                                                 int[] selectedIndices, OptionSelectionDelegate<T> selectionDelegate);

        public abstract View CreateLoadingIndicator(Android.Content.Context context, int height, Android.Graphics.Color backgroundColor);

        public abstract RecyclerView.ItemDecoration GetHorizontalDivider(Android.Content.Context context);

        /// <summary>
        /// CasesSection calls this with its root view, targetIndex 1 and match-parent by
        /// wrap-content LinearLayout parameters, then calls Setup on the returned connector.
        /// </summary>
        public abstract NotificationViewConnector GetNotificationViewConnector(ViewGroup container, int targetIndex,
                                                                               ViewGroup.LayoutParams layoutParam);

        /// <summary>
        /// The colour is chosen by name together with the unassigned flag.
        /// </summary>
        public abstract int GetColorResourceId(string name, bool unassigned);

        /// <summary>
        /// Each int property from here on returns a resource identifier supplied by the subclass,
        /// which views pass to FindViewById, Inflate or drawable setters.
        /// </summary>
        public abstract int id_cases_detail_content_container { get; }
        public abstract int drawable_cases_detail_tab_history_no_data_image { get; }
        public abstract int cases_detail_tab_history_btn { get; }
        public abstract int id_cases_detail_tab_comments_btn { get; }
        public abstract int id_cases_detail_tab_details_btn { get; }

        // common view
        public abstract int layout_common_error_view_fragment { get; }
        public abstract int id_common_error_view_image_iv { get; }
        public abstract int id_common_error_view_title_tv { get; }
        public abstract int id_common_error_view_text_tv { get; }
        public abstract int id_common_error_view_back_btn { get; }
        public abstract int drawable_common_ic_generic_error { get; }

        // history view
        public abstract int layout_cases_detail_history_fragment { get; }
        public abstract int layout_cases_detail_history_recycler_view { get; }
        public abstract int layout_cases_detail_history_loading_indicator { get; }
        public abstract int layout_cases_detail_history_error_layout { get; }
        public abstract int layout_cases_detail_history_refresh_layout { get; }


        /// <summary>
        /// Colour resource identifiers.
        /// </summary>
        public abstract int color_redpink { get; }

        // ui
        public abstract int id_common_fragment_container { get; }
        public abstract int layout_common_activity { get; }

        public abstract int layout_cases_detail_resolve_fragment { get; }
        public abstract int id_cases_detail_resolve_title_tv { get; }
        public abstract int id_cases_detail_resolve_subtitle_tv { get; }
        public abstract int id_cases_detail_resolve_image_iv { get; }
        public abstract int id_cases_detail_resolve_confirm_btn { get; }
        public abstract int id_cases_detail_resolve_decline_btn { get; }

        public abstract int drawable_cases_ic_resolved { get; }

        public abstract int id_cases_tab_host_content { get; }
        public abstract int id_cases_tab_host_action_bar { get; }
        public abstract int id_cases_tab_host_loading_indicator { get; }
        public abstract int id_cases_tab_host_error_view { get; }
        public abstract int layout_cases_tab_host_fragment { get; }

        public abstract int color_grey_blue { get; }
        public abstract int color_dark { get; }

        /// <summary>
        /// Dimension resource identifiers.
        /// </summary>
        public abstract int dimension_ACSVOCItemLastUpdatedLeftMargin { get; }
        public abstract int dimension_cases_tab_section_list_icon_label_interval { get; }
        public abstract int layout_cases_tab_section_list_item { get; }
        public abstract int layout_cases_tab_section_list_fragment { get; }
        public abstract int id_cases_tab_section_recycler_view { get; }
        public abstract int id_cases_tab_section_loading_indicator { get; }
        public abstract int id_cases_tab_section_error_view { get; }
        public abstract int id_cases_tab_section_add_case_button { get; }
        public abstract int id_cases_tab_section_ptrframelayout { get; }
        public abstract int drawable_cases_ic_no_data { get; }
        public abstract int layout_cases_tab_host_tab_bar_item { get; }
        public abstract int id_cases_tab_host_action_bar_item_title_tv { get; }
        public abstract int id_cases_tab_host_action_bar_item_count_tv { get; }
        public abstract int id_cases_tab_section_list_item_title_tv { get; }
        public abstract int id_cases_tab_section_list_item_body_tv { get; }
        public abstract int id_cases_tab_section_list_item_priority_tv { get; }
        public abstract int id_cases_tab_section_list_item_pasdue_iv { get; }
        public abstract int id_cases_tab_section_list_item_due_tv { get; }
        public abstract int id_cases_tab_section_list_item_created_tv { get; }
        public abstract int drawable_ic_cloud_off { get; }

        //case details
        public abstract int layout_cases_detail_fragment { get; }
        /// <summary>
        /// Identifiers for the case details and history item layouts and views.
        /// </summary>
        public abstract int layout_case_details_fragment { get;}
        public abstract int layout_case_history_item { get;}
        public abstract int id_history_item_main_text_view { get; }
        public abstract int id_history_item_minor_text_view { get; }
        public abstract int id_case_details_recycler_view { get; }
        public abstract int id_case_details_error_view { get; }
        public abstract int id_case_details_loading_indicator { get; }

        // Initializers
        public abstract void Init(PtrFrameLayout pullToRefresh, Android.Content.Context context);
        /// <summary>
        /// Reached through the PtrFrameLayout.InitHandler extension below.
        /// </summary>
        public abstract void InitHandler(PtrFrameLayout pullToRefresh, RefreshableContent refreshable);

        // Fonts:
        public abstract int font_italic { get; }
        /// <summary>
        /// Font resource identifiers.
        /// </summary>
        public abstract int font_regular { get; }
        public abstract int font_semibold { get; }
        public abstract int font_bold { get; }
    }

    /// <summary>
    /// Extension methods that let callers write pullToRefresh.Init(context) or
    /// pullToRefresh.InitHandler(refreshable); each forwards its arguments unchanged to Instance.
    /// </summary>
    public static class IntegratorExtensions
    {
        public static void Init(this PtrFrameLayout pullToRefresh, Android.Content.Context context)
        {
            // Throws if Instance has not been assigned yet.
            CasesResourcesIntegrator.Instance.Init(pullToRefresh, context);
        }

        public static void InitHandler(this PtrFrameLayout pullToRefresh, RefreshableContent refreshable)
        {
            // Same forwarding as Init, so the same requirement on Instance applies.
            CasesResourcesIntegrator.Instance.InitHandler(pullToRefresh, refreshable);
        }

    }
}
