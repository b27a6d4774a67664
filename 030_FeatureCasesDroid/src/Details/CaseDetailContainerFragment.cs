/*
 * Hosts the case detail screen: a three-page pager under a row of tab buttons, kept in step in
 * both directions. OnViewCreated sets up the global toolbar with the case title and subtitle, sets
 * the shared error-screen layout ids, and fills the tab list. It then passes that list to
 * CaseDetailContainerAdapter, which fills in each page's fragment lazily, so the list must be
 * built before the adapter is attached. A button tap moves the pager through SelectTab, and a
 * swipe updates the button highlight through PageSelected.
 */
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Feature.Cases.Droid.Comments;
using Feature.Cases.Events.ViewModels;
using Feature.Cases.Integration;
using Feature.Cases.List;
using Feature.Cases.List.ViewModels;
using PlatformSDK.Core.Analytics;
using PlatformSDK.Droid.Errors;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.GlobalUI;
using PlatformSDK.Droid.ViewManagers;

namespace Feature.Cases.Droid.Details
{
    public class CaseDetailContainerFragment : Fragment, GlobalUIClient
    {
        public const string BackstackTag = "CaseDetails";

        /// <summary>
        /// Resource ids come from the integrator on each read rather than from compiled constants.
        /// </summary>
        int FragmentsContainerId => Integration.CasesResourcesIntegrator.Instance.id_cases_detail_content_container;
        int FragmentLayout => Integration.CasesResourcesIntegrator.Instance.layout_cases_detail_fragment;

        ViewPager containerPager;
        /// <summary>
        /// Shared by reference with the adapter; positions 0–2 pair each tab button with its page
        /// fragment, which stays null until the adapter creates it.
        /// </summary>
        readonly List<KeyValuePair<Button, Fragment>> tabsWithSections = new List<KeyValuePair<Android.Widget.Button, Fragment>>();

        /// <summary>
        /// These ids are read once, when the fragment instance is constructed.
        /// </summary>
        int ToolbarHistoryBtnId = Integration.CasesResourcesIntegrator.Instance.cases_detail_tab_history_btn;
        int ToolbarCommentsBtnId = Integration.CasesResourcesIntegrator.Instance.id_cases_detail_tab_comments_btn;
        int ToolbarDetailsBtnId = Integration.CasesResourcesIntegrator.Instance.id_cases_detail_tab_details_btn;

        public enum RequestCodes
        {
            PushError,
            SetActions,
            SetIssueType,
            SetStatus,
            SetPriority,
            SetAssignee,
        }

        CaseSummaryViewModel summaryViewModel;
        string caseTitle;
        string caseSubtitle;

        /// <summary>
        /// A fragment built this way has a null view model, title and subtitle, and passes the null
        /// view model on to the adapter.
        /// </summary>
        public CaseDetailContainerFragment() : base() { }

        public CaseDetailContainerFragment(CaseSummaryViewModel summaryViewModel) : base()
        {
            this.summaryViewModel = summaryViewModel;
            // The null-conditional access turns a null view model into null title and subtitle
            // instead of throwing.
            caseTitle = summaryViewModel?.Title;
            caseSubtitle = summaryViewModel?.CreationReason;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(FragmentLayout, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The toolbar and the error-screen ids are set before the tabs and pager are built.
            RequestGlobalUIUpdate();
            InitializeErrorActivity();
            InitializeTabs();

            containerPager = view.FindViewById<ViewPager>(FragmentsContainerId);
            containerPager.Adapter = new CaseDetailContainerAdapter(ChildFragmentManager, summaryViewModel, tabsWithSections);
            containerPager.PageSelected += ContainerPager_PageSelected;
            // With three pages this keeps every page attached. Under the adapter's
            // resume-only-current behaviour, off-screen pages are held at started, so their
            // OnPause and OnResume run as the selected tab changes.
            containerPager.OffscreenPageLimit = 3;

            // Highlights the details button and moves the pager to page 0.
            SelectTab(ToolbarDetailsBtnId);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();

            containerPager.PageSelected -= ContainerPager_PageSelected;
        }

        void ContainerPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // This range check guards TabIndexToButtonId, which throws for any index outside 0–2.
            if (e.Position >= 0 && e.Position < tabsWithSections.Count)
            {
                // Only the highlight changes here, because the pager has already moved to this
                // page.
                SetButtonSelected(TabIndexToButtonId(e.Position));
            }
        }

        void InitializeErrorActivity()
        {
            // These are static members, so the values set here apply to every error activity and
            // fragment created afterwards.
            ErrorViewActivity.ActivityLayout = Integration.CasesResourcesIntegrator.Instance.layout_common_activity;
            ErrorViewActivity.FragmentContainerId = Integration.CasesResourcesIntegrator.Instance.id_common_fragment_container;
            ErrorViewFragment.FragmentLayout = Integration.CasesResourcesIntegrator.Instance.layout_common_error_view_fragment;
            ErrorViewFragment.ImageViewId = Integration.CasesResourcesIntegrator.Instance.id_common_error_view_image_iv;
            ErrorViewFragment.TitleTextViewId = Integration.CasesResourcesIntegrator.Instance.id_common_error_view_title_tv;
            ErrorViewFragment.BodyTextViewId = Integration.CasesResourcesIntegrator.Instance.id_common_error_view_text_tv;
            ErrorViewFragment.BackButtonId = Integration.CasesResourcesIntegrator.Instance.id_common_error_view_back_btn;
        }

        public void RequestGlobalUIUpdate()
        {
            if (Activity is GlobalUIHost globalUIHost)
            {
                // Runs only when the hosting activity implements GlobalUIHost; otherwise the
                // toolbar is left as it is.
                globalUIHost.UIManager.SetupGlobalUI(FragmentManager, this, (caseTitle, caseSubtitle));
                // Makes the activity rebuild its options menu for the new toolbar setup.
                Activity.InvalidateOptionsMenu();
            }
        }

        #region Tabs
        void InitializeTabs()
        {
            tabsWithSections.Clear();
            // The call order fixes list positions 0, 1 and 2, which must match the adapter's
            // switch and TabButtonIdToIndex.
            InitializeSingleTab(ToolbarDetailsBtnId, CasesIntegrator.Instance.CaseDetails, "button_case_details_tab");
            InitializeSingleTab(ToolbarCommentsBtnId, Strings.Comments, "button_case_comments_tab");
            InitializeSingleTab(ToolbarHistoryBtnId, CasesIntegrator.Instance.CasesDetailHistory, "button_case_history_tab");
        }

        /// <summary>
        /// Each call appends one entry with no fragment yet; InitializeTabs clears the list first
        /// so a recreated view does not duplicate entries and break the position mapping.
        /// </summary>
        void InitializeSingleTab(int id, string text, string accessibilityId)
        {
            // Uses the fragment's root View, which exists only after OnCreateView, so this can run
            // from OnViewCreated onward.
            var button = View.FindViewById<Button>(id);
            button.Text = text;
            // The content description gets the fixed identifier string, not the visible label.
            button.ContentDescription = accessibilityId;
            button.Click += OnTabButtonClicked;
            tabsWithSections.Add(new KeyValuePair<Android.Widget.Button, Fragment>(button, null));
        }

        void SelectTab(int selectedId)
        {
            SetButtonSelected(selectedId);
            ShowFragment(selectedId);
        }

        void SetButtonSelected(int selectedId)
        {
            foreach (var item in tabsWithSections)
            {
                // Exactly one button ends up selected when the id matches a tab; an unknown id
                // clears every button.
                item.Key.Selected = item.Key.Id == selectedId;
            }
        }

        void ShowFragment(int selectedId)
        {
            var index = TabButtonIdToIndex(selectedId);
            // When the page actually changes, the pager raises PageSelected, which applies the
            // same highlight again.
            containerPager.CurrentItem = index;
        }

        void OnTabButtonClicked(object sender, EventArgs args)
        {
            var button = (Button)sender;
            // Tapping the tab that is already selected does nothing.
            if (!button.Selected)
            {
                SelectTab(button.Id);
            }
        }

        /// <summary>
        /// The inverse of TabIndexToButtonId; both must list the same id-to-position pairs.
        /// </summary>
        int TabButtonIdToIndex(int tabId)
        {
            if (tabId == ToolbarDetailsBtnId)
                return 0;
            else if (tabId == ToolbarCommentsBtnId)
                return 1;
            else if (tabId == ToolbarHistoryBtnId)
                return 2;
            else
                throw new ArgumentException($"Incorrect Tab Id: {tabId}");
        }

        int TabIndexToButtonId(int index)
        {
            return index switch
            {
                0 => ToolbarDetailsBtnId,
                1 => ToolbarCommentsBtnId,
                2 => ToolbarHistoryBtnId,
                _ => throw new ArgumentException($"Incorrect Tab Index: {index}"),
            };
        }
        #endregion
    }
}
