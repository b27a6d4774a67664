/*
 * Supplies the Android side of a cases feature by overriding CasesResourcesIntegrator. It maps
 * abstract resource names to the app's generated resource ids, builds fragments for assignees,
 * user responses, text editing and option selection, and sets up pull-to-refresh layouts, popups,
 * dividers and notification connectors. Most members hand their arguments unchanged to a concrete
 * class or helper. Only option selection does more: it builds a view model and applies preselected
 * indices before wrapping it in a fragment. Constructing an instance also has a process-wide side
 * effect, because it assigns a static handler on BaseActivity.
 */
using System;
using Android.Content;
using Android.Views;
using Jalvenex.LegacyUI.Droid.Assignees;
using Jalvenex.LegacyUI.Droid.CustomViews.Decorations;
using Jalvenex.LegacyUI.Droid.CustomViews.Extensions;
using Jalvenex.LegacyUI.Droid.CustomViews.NotificationView;
using Jalvenex.LegacyUI.Droid.CustomViews.PullToRefresh;
using Jalvenex.LegacyUI.Droid.Edit.Text;
using Jalvenex.LegacyUI.Droid.OptionSelection;
using Jalvenex.LegacyUI.Droid.UserResponse;
using Jalvenex.LegacyUI.Droid.Utils;
using Jalvenex.Shared.DependencyInjection;
using Feature.Cases.Assignees.ViewModels;
using Feature.Cases.Droid.Integration;
using Calrofen.UltraPullToRefresh;
using PlatformSDK.Core.OptionSelection;
using PlatformSDK.Droid.Base;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Shared.ViewModels;
using _Microsoft.Android.Resource.Designer;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;

namespace Jalvenex.LegacyUI.Droid.Cases
{
    using Color = Android.Graphics.Color;
    using DividerItemDecoration = Jalvenex.LegacyUI.Droid.CustomViews.Decorations.DividerItemDecoration;

    /// <summary>
    /// Each override returns a concrete Android implementation or a generated resource id for the
    /// shared cases code.
    /// </summary>
    public class JalvenexCasesResourcesIntegrator : CasesResourcesIntegrator
    {
        /// <summary>
        /// The constructor writes to a static member, so every new instance replaces the
        /// BaseActivity lifecycle handler for all activities with whatever the container resolves
        /// at that moment.
        /// </summary>
        public JalvenexCasesResourcesIntegrator()
        {
            // The handler comes from the dependency container rather than being created here, so
            // its registration must exist before this integrator is constructed.
            BaseActivity.LifecycleHandler = Dependency.Resolve<BaseActivity.BaseActivityLifecycleHandler>();
        }

        /// <summary>
        /// The layout is initialised with the context first, and only then is the handler attached
        /// to the refreshable content. This uses IntegratorExtensions, while the Init and
        /// InitHandler overrides at the end of the class use PtrFrameLayoutExtensions, so a change
        /// to pull-to-refresh setup may need to be made in both places.
        /// </summary>
        public override void InitializePtrLayout(PtrFrameLayout frameLayout, Context context, RefreshableContent refrashable)
        {
            IntegratorExtensions.Init(frameLayout, context);
            IntegratorExtensions.InitHandler(frameLayout, refrashable);
        }

        /// <summary>
        /// The case id, owner id and selection callback are passed straight to the fragment without
        /// any checks here; the callback receives the chosen CaseAssigneeItemViewModel.
        /// </summary>
        public override Fragment BuildAssigneesListFragment(long caseId, long ownerId, Action<CaseAssigneeItemViewModel> onSelected)
        {
            return new AssigneesListFragment(caseId, ownerId, onSelected);
        }

        public override Fragment BuildUserResponseFragment(long caseId)
        {
            return new UserResponseFragment(caseId);
        }

        /// <summary>
        /// Both editability flags default to false and onSuccess defaults to null, so a call with
        /// only title and body builds a fragment with neither field editable and no success
        /// callback.
        /// </summary>
        public override Fragment BuildTextEditFragment(
            string title,
            string body,
            bool titleIsEditable = false,
            bool bodyIsEditable = false,
            Action<string, string> onSuccess = null)
        {
            return new EditTextFragment(title, body, titleIsEditable, bodyIsEditable, onSuccess);
        }

        /// <summary>
        /// A new PopUpsHelper bound to the given context is created on each call and is not kept
        /// afterwards.
        /// </summary>
        public override void ShowErrorPopup(Context context, string title, string content, string buttonTitle)
        {
            var popUpHelper = new PopUpsHelper(context);
            popUpHelper.ShowErrorPopUp(title, content, buttonTitle);
        }

        /// <summary>
        /// The caller's arguments become a view model first, and the fragment wraps that view
        /// model, so any preselection is already in place before the fragment exists.
        /// </summary>
        public override Fragment BuildOptionSelectionFragment<T>(
            T optionKey,
            string[] options,
            bool allowMultiSelection,
            string title,
            int[] selectedIndices,
            OptionSelectionDelegate<T> selectionDelegate)
        {
            // The argument order differs from this method's signature: the delegate comes before
            // the title here, so keep the order in mind when editing this call.
            OptionSelectionViewModel optionSelectionViewModel = DependencyInjector.MakeOptionSelectionViewModel(optionKey, options, allowMultiSelection,
                                                                                                                selectionDelegate, title);

            // A null array and an empty array both leave the view model with only the selection
            // its factory set up.
            if (selectedIndices != null)
            {
                // Indices are applied one by one in array order. For example, {0, 2} calls
                // SelectIndex(0) and then SelectIndex(2). No range or duplicate check is made
                // here, so how such values are handled is left to SelectIndex.
                foreach (var index in selectedIndices)
                {
                    optionSelectionViewModel.SelectIndex(index);
                }
            }

            return new OptionSelectionFragment(optionSelectionViewModel);
        }

        /// <summary>
        /// Delegates to a Context extension method, and height and backgroundColor are forwarded
        /// unchanged.
        /// </summary>
        public override View CreateLoadingIndicator(Context context, int height, Color backgroundColor)
        {
            return context.CreateLoadingIndicator(height, backgroundColor);
        }

        public override RecyclerView.ItemDecoration GetHorizontalDivider(Context context)
        {
            // Because of the alias at the top of the namespace, this is the app's own
            // DividerItemDecoration, which is given the app's divider drawable. The literal true
            // is passed through as that constructor expects.
            return new DividerItemDecoration(context, Resource.Drawable.divider, true);
        }

        public override NotificationViewConnector GetNotificationViewConnector(ViewGroup container, int targetIndex, ViewGroup.LayoutParams layoutParam)
        {
            // Container, target index and layout params are forwarded unchanged; the connector is
            // responsible for how it places content at targetIndex.
            return new ViewGroupNotificationConnector(container, targetIndex, layoutParam);
        }

        /// <summary>
        /// The returned value is a color resource id, not a color, chosen by AvatarColorUtility
        /// from the name and the unassigned flag.
        /// </summary>
        public override int GetColorResourceId(string name, bool unassigned)
        {
            return AvatarColorUtility.GetColorId(name, unassigned);
        }

        /// <summary>
        /// Each property below is a fixed lookup into the generated resource classes. The override
        /// name tells the shared code which role the value fills, so renaming an underlying
        /// resource means updating only the right-hand side.
        /// </summary>
        public override int id_cases_detail_content_container => Resource.Id.cases_detail_content_container;
        public override int cases_detail_tab_history_btn => Resource.Id.cases_detail_tab_history_btn;
        /// <summary>
        /// This history empty-state image reuses the generic ic_no_data_error drawable.
        /// </summary>
        public override int drawable_cases_detail_tab_history_no_data_image =>  Resource.Drawable.ic_no_data_error;
        public override int id_cases_detail_tab_comments_btn => Resource.Id.cases_detail_tab_comments_btn;
        public override int id_cases_detail_tab_details_btn => Resource.Id.cases_detail_tab_details_btn;
        public override int layout_common_error_view_fragment => Resource.Layout.common_error_view_fragment;
        public override int id_common_error_view_image_iv => Resource.Id.common_error_view_image_iv;
        public override int id_common_error_view_title_tv => Resource.Id.common_error_view_title_tv;
        public override int id_common_error_view_text_tv => Resource.Id.common_error_view_text_tv;
        public override int id_common_error_view_back_btn => Resource.Id.common_error_view_back_btn;
        public override int drawable_common_ic_generic_error => Resource.Drawable.common_ic_generic_error;
        public override int layout_cases_detail_history_fragment => Resource.Layout.cases_detail_history_fragment;
        /// <summary>
        /// Despite their layout_ prefix, this property and the next three return view ids from
        /// Resource.Id inside the history fragment layout, not layout ids.
        /// </summary>
        public override int layout_cases_detail_history_recycler_view => Resource.Id.cases_detail_history_recycler_view;
        public override int layout_cases_detail_history_loading_indicator => Resource.Id.cases_detail_history_list_loading;
        public override int layout_cases_detail_history_error_layout => Resource.Id.cases_detail_history_error_view;
        public override int layout_cases_detail_history_refresh_layout => Resource.Id.history_list_ptrframelayout;
        public override int color_redpink => Resource.Color.redpink;
        public override int id_common_fragment_container => Resource.Id.common_fragment_container;
        public override int layout_common_activity => Resource.Layout.common_activity;
        public override int layout_cases_detail_resolve_fragment => Resource.Layout.cases_detail_resolve_fragment;
        public override int id_cases_detail_resolve_title_tv => Resource.Id.cases_detail_resolve_title_tv;
        public override int id_cases_detail_resolve_subtitle_tv => Resource.Id.cases_detail_resolve_subtitle_tv;
        public override int id_cases_detail_resolve_image_iv => Resource.Id.cases_detail_resolve_image_iv;
        public override int id_cases_detail_resolve_confirm_btn => Resource.Id.cases_detail_resolve_confirm_btn;
        public override int id_cases_detail_resolve_decline_btn => Resource.Id.cases_detail_resolve_decline_btn;
        public override int drawable_cases_ic_resolved => Resource.Drawable.cases_ic_resolved;
        public override int id_cases_tab_host_content => Resource.Id.cases_tab_host_content;
        public override int id_cases_tab_host_action_bar => Resource.Id.cases_tab_host_action_bar;
        public override int id_cases_tab_host_loading_indicator => Resource.Id.cases_tab_host_loading_indicator;
        public override int id_cases_tab_host_error_view => Resource.Id.cases_tab_host_error_view;
        public override int layout_cases_tab_host_fragment => Resource.Layout.cases_tab_host_fragment;
        public override int color_grey_blue => Resource.Color.grey_blue;
        public override int color_dark => Resource.Color.dark;
        public override int dimension_ACSVOCItemLastUpdatedLeftMargin => Resource.Dimension.ACSVOCItemLastUpdatedLeftMargin;
        public override int dimension_cases_tab_section_list_icon_label_interval => Resource.Dimension.cases_tab_section_list_icon_label_interval;
        public override int layout_cases_tab_section_list_item => Resource.Layout.cases_tab_section_list_item;
        public override int layout_cases_tab_section_list_fragment => Resource.Layout.cases_tab_section_list_fragment;
        public override int id_cases_tab_section_recycler_view => Resource.Id.cases_tab_section_recycler_view;
        public override int id_cases_tab_section_loading_indicator => Resource.Id.cases_tab_section_loading_indicator;
        public override int id_cases_tab_section_error_view => Resource.Id.cases_tab_section_error_view;
        public override int id_cases_tab_section_add_case_button => Resource.Id.cases_tab_section_add_case_button;
        public override int id_cases_tab_section_ptrframelayout => Resource.Id.cases_tab_section_ptrframelayout;
        public override int drawable_cases_ic_no_data => Resource.Drawable.cases_ic_no_data;
        public override int layout_cases_tab_host_tab_bar_item => Resource.Layout.cases_tab_host_tab_bar_item;
        public override int id_cases_tab_host_action_bar_item_title_tv => Resource.Id.cases_tab_host_action_bar_item_title_tv;
        public override int id_cases_tab_host_action_bar_item_count_tv => Resource.Id.cases_tab_host_action_bar_item_count_tv;
        public override int id_cases_tab_section_list_item_title_tv => Resource.Id.cases_tab_section_list_item_title_tv;
        public override int id_cases_tab_section_list_item_body_tv => Resource.Id.cases_tab_section_list_item_body_tv;
        public override int id_cases_tab_section_list_item_priority_tv => Resource.Id.cases_tab_section_list_item_priority_tv;
        public override int id_cases_tab_section_list_item_pasdue_iv => Resource.Id.cases_tab_section_list_item_pasdue_iv;
        public override int id_cases_tab_section_list_item_due_tv => Resource.Id.cases_tab_section_list_item_due_tv;
        public override int id_cases_tab_section_list_item_created_tv => Resource.Id.cases_tab_section_list_item_created_tv;
        public override int drawable_ic_cloud_off => Resource.Drawable.ic_cloud_off;
        public override int layout_cases_detail_fragment => Resource.Layout.cases_detail_fragment;
        public override int layout_case_details_fragment => Resource.Layout.case_details_fragment;
        /// <summary>
        /// The case history item property returns the cases_detail_history_item layout.
        /// </summary>
        public override int layout_case_history_item => Resource.Layout.cases_detail_history_item;
        public override int id_case_details_recycler_view => Resource.Id.case_details_recycler_view;
        public override int id_case_details_error_view => Resource.Id.case_details_error_view;
        public override int id_case_details_loading_indicator => Resource.Id.case_details_loading_indicator;
        /// <summary>
        /// History item text views use the shared two_lines ids, so that layout must contain views
        /// with these ids.
        /// </summary>
        public override int id_history_item_main_text_view => Resource.Id.two_lines_main_text_view;
        public override int id_history_item_minor_text_view => Resource.Id.two_lines_minor_text_view;
        /// <summary>
        /// Font ids are read from the Font class in the imported resource designer namespace
        /// instead of through Resource.
        /// </summary>
        public override int font_italic => Font.font_italic;
        public override int font_regular => Font.font_regular;
        public override int font_semibold => Font.font_semibold;
        public override int font_bold => Font.font_bold;

        /// <summary>
        /// Same initialisation step as the first call in InitializePtrLayout, but here it is done
        /// through PtrFrameLayoutExtensions.
        /// </summary>
        public override void Init(PtrFrameLayout pullToRefresh, Context context)
        {
            PtrFrameLayoutExtensions.Init(pullToRefresh, context);
        }

        /// <summary>
        /// Attaches the refreshable content to the layout; call it after Init, matching the order
        /// used in InitializePtrLayout.
        /// </summary>
        public override void InitHandler(PtrFrameLayout pullToRefresh, RefreshableContent refreshable)
        {
            PtrFrameLayoutExtensions.InitHandler(pullToRefresh, refreshable);
        }
    }
}
