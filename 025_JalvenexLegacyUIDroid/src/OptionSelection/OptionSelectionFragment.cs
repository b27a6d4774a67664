/*
 * Shows the options of an OptionSelectionViewModel as a list and turns taps into selection changes
 * on that view model. In single-select mode a tap selects and applies at once. In multi-select
 * mode taps toggle options, and the confirm menu item, added only in that mode, applies them.
 * Without a view model from the constructor (for example after the system recreates the fragment
 * through the empty constructor), the list is not set up and screen tracking is skipped on resume.
 * RequestGlobalUIUpdate hands the view model's title to the hosting activity's global UI manager.
 */
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Jalvenex.LegacyUI.Droid.CustomViews.Decorations;
using Jalvenex.Shared;
using Jalvenex.Shared.ViewModels;
using PlatformSDK.Droid.Extensions;
using PlatformSDK.Droid.GlobalUI;

namespace Jalvenex.LegacyUI.Droid.OptionSelection
{
    public class OptionSelectionFragment : Fragment, GlobalUIClient
    {
        const int MenuHomeId = Android.Resource.Id.Home;
        
        public OptionSelectionViewModel viewModel;
        /// <summary>
        /// Set on any tap, even one that toggles an option back to its first state. Confirm uses it
        /// to choose between applying and dismissing.
        /// </summary>
        public bool selectionChangedByUser;

        private RecyclerView optionList;
        private OptionSelectionRecyclerAdapter optionListAdapter;

        private int MenuConfirmId => Resource.Id.common_options_selection_resolve_menu_item;
        private int ActivityMenu => Resource.Menu.common_options_selections_menu;
        
        public OptionSelectionFragment() : base() { }
        
        public OptionSelectionFragment(OptionSelectionViewModel viewModel)
        {
            this.viewModel = viewModel;
        }
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Needed so that OnCreateOptionsMenu and OnOptionsItemSelected are called for this
            // fragment.
            HasOptionsMenu = true;
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            return inflater.Inflate(Resource.Layout.common_options_selection_fragment, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            if (viewModel == null) return;

            InitializeContent(view);
            RequestGlobalUIUpdate();
        }

        public override void OnResume()
        {
            base.OnResume();
            if (viewModel == null) return;
            this.TrackScreen(viewModel);
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // This runs even when no view model was set.
            this.TrackScreenClosed();
        }

        void InitializeContent(View view)
        {
            optionList = view.FindViewById<RecyclerView>(
                Resource.Id.common_options_selection_recycler_view
            );
            optionListAdapter = new OptionSelectionRecyclerAdapter();
            optionListAdapter.OnItemSelected += OnItemSelected;
            optionList.SetAdapter(optionListAdapter);
            optionList.SetLayoutManager(new LinearLayoutManager(Activity));
            optionList.AddItemDecoration(
                new CustomViews.Decorations.DividerItemDecoration(
                    Activity,
                    Resource.Drawable.divider,
                    true
                )
            );
            // SetData stores the view model in the adapter and triggers the first bind.
            optionListAdapter.SetData(viewModel);
        }

        /// <summary>
        /// Interface for GlobalUI Support
        /// </summary>
        public void RequestGlobalUIUpdate()
        {
            if (!(Activity is GlobalUIHost shellActivity)) return;
            // The title goes in as the data object; ShellUIManager matches OptionSelectionFragment
            // only when that object is a string.
            shellActivity.UIManager.SetupGlobalUI(ParentFragmentManager, this, viewModel.Title);
            // Rebuilds the menu so OnCreateOptionsMenu can add or leave out the confirm item for
            // this view model.
            Activity.InvalidateOptionsMenu();
        }

        void OnItemSelected(object sender, int selectedIndex)
        {
            selectionChangedByUser = true;
            // Single-select example: tapping index 2 selects it, redraws the list, then applies
            // straight away.
            if (!viewModel.AllowsMultipleSelection)
            {
                viewModel.SelectIndex(selectedIndex);
                optionListAdapter.NotifyDataSetChanged();
                viewModel.ApplySelection();
                return;
            }

            // Multi-select toggles: tap index 2 once to select it and again to deselect it.
            // Nothing is applied until confirm.
            if (viewModel.IsSelected(selectedIndex))
            {
                viewModel.DeselectIndex(selectedIndex);
            }
            else
            {
                viewModel.SelectIndex(selectedIndex);
            }

            optionListAdapter.NotifyDataSetChanged();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Items left by the previous screen are cleared so only this fragment's menu shows.
            if (menu != null && menu.HasVisibleItems)
            {
                menu.Clear();
            }

            base.OnCreateOptionsMenu(menu, inflater);

            if (viewModel != null && viewModel.AllowsMultipleSelection)
            {
                inflater.Inflate(ActivityMenu, menu);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home (up) dismisses without applying, even after the user changed the selection.
            if (item.ItemId == MenuHomeId)
            {
                viewModel?.Dismiss();
                return true;
            }
            else if (item.ItemId == MenuConfirmId)
            {
                Confirm();
                return true;
            }

            // Other items return false so the activity or other fragments can handle them.
            return false;
        }

        private void Confirm()
        {
            if (selectionChangedByUser)
            {
                viewModel.ApplySelection();
            }
            else
            {
                viewModel.Dismiss();
            }
        }
    }
}
