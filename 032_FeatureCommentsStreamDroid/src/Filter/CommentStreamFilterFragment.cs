/*
 * Drives the filter screen: it shows the current project and channel selections with their counts,
 * opens a sub-screen for each, and applies or resets the draft filters held by the view model.
 * Every value comes from view-model observables subscribed in OnResume; OnPause disposes them and
 * also detaches the click handlers, so all wiring exists only while the fragment is resumed. Two
 * flags carry observable values into Android callbacks: resetButtonEnabled feeds the options menu,
 * which is rebuilt through InvalidateOptionsMenu, and filtersHaveChanges lets CanGoBack decide
 * whether to ask before leaving. Confirming that prompt sets discardChanges and re-sends the back
 * press, which then goes through.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Graphics;
using AndroidX.Fragment.App;
using Jalvenex.Core.Utils;
using Feature.CommentsStream.Droid.Filter.Projects;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.Integration;
using Feature.CommentsStream.Resources;
using PlatformSDK.Droid.Interfaces;

namespace Feature.CommentsStream.Droid.Filter
{
    public class CommentStreamFilterFragment : Fragment, BackPressedHandler
    {
        public const string BackstackTag = "CommentStreamFilter";

        /// <summary>
        /// Set only by the second constructor; the no-argument one, used when Android recreates the
        /// fragment, leaves it null, and OnViewCreated and OnResume then return early, leaving the
        /// layout unfilled.
        /// </summary>
        private readonly CommentStreamFilterViewModel viewModel;
        private CommentStreamResourceIntegrator resource => CommentStreamResourceIntegrator.Instance;

        /// <summary>
        /// These flags are written by subscriptions or by the close dialog and read later by
        /// framework callbacks that cannot observe streams directly.
        /// </summary>
        private bool resetButtonEnabled;
        private bool filtersHaveChanges;
        private bool discardChanges;

        private int FragmentLayoutId => Resource.Layout.filters_view;

        /// <summary>
        /// Each of these properties runs a fresh FindViewById on every access, so they work only
        /// while View exists, between OnCreateView and OnDestroyView.
        /// </summary>
        TextView lblProjectsTitle => View.FindViewById<TextView>(Resource.Id.lblProjectsTitle);
        TextView lblProjectsCount => View.FindViewById<TextView>(Resource.Id.lblProjectsCount);
        TextView lblProjectsSelected => View.FindViewById<TextView>(Resource.Id.lblProjectsSelected);
        View containerProjects => View.FindViewById<View>(Resource.Id.containerProjects);

        TextView lblChannelsTitle => View.FindViewById<TextView>(Resource.Id.lblChannelsTitle);
        TextView lblChannelsCount => View.FindViewById<TextView>(Resource.Id.lblChannelsCount);
        TextView lblChannelsSelected => View.FindViewById<TextView>(Resource.Id.lblChannelsSelected);
        View containerChannels => View.FindViewById<View>(Resource.Id.containerChannels);

        Button btnApplyFilters => View.FindViewById<Button>(Resource.Id.btnApplyFilters);

        private readonly CompositeDisposable disposables = new CompositeDisposable();

        public CommentStreamFilterFragment() { }

        public CommentStreamFilterFragment(CommentStreamFilterViewModel viewModel)
        {
            this.viewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(FragmentLayoutId, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            if (viewModel == null)
                return;

            // Without this, Android would not call OnCreateOptionsMenu and the reset item would
            // never appear.
            HasOptionsMenu = true;

            SetupViews();
        }

        void SetupViews()
        {
            lblProjectsTitle.Typeface = resource.Regular(Context);
            lblProjectsCount.Typeface = resource.Regular(Context);
            lblProjectsSelected.Typeface = resource.Regular(Context);

            lblChannelsTitle.Typeface = resource.Regular(Context);
            lblChannelsCount.Typeface = resource.Regular(Context);
            lblChannelsSelected.Typeface = resource.Regular(Context);
        }

        public override void OnResume()
        {
            base.OnResume();

            if (viewModel == null)
                return;

            // Load runs before the subscriptions below, and the titles are read right after it on
            // every resume.
            viewModel.Load();

            lblProjectsTitle.Text = viewModel.ProjectsName;
            lblChannelsTitle.Text = viewModel.ChannelsName;
            btnApplyFilters.Text = viewModel.ApplyFiltersTitle;

            // Added on each resume and removed in OnPause, so every handler stays attached exactly
            // once.
            containerProjects.Click += OnProjectsSelected;
            containerChannels.Click += OnChannelsSelected;
            btnApplyFilters.Click += OnApplyFiltersClicked;

            // Each label stream is subscribed on the background scheduler and delivered on the
            // main scheduler, because the handlers write to TextViews.
            viewModel.ProjectsSelected
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(filters =>
                {
                    lblProjectsSelected.Text = filters;
                })
                .DisposedBy(disposables);

            viewModel.ProjectsCountFormatted
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(count =>
                {
                    lblProjectsCount.Text = count;
                })
                .DisposedBy(disposables);

            viewModel.ChannelsSelected
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(channels =>
                {
                    lblChannelsSelected.Text = channels;
                })
                .DisposedBy(disposables);

            viewModel.ChannelsCountFormatted
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .Subscribe(count =>
                {
                    lblChannelsCount.Text = count;
                })
                .DisposedBy(disposables);

            // The SubscribeOn and ObserveOn calls are in the reverse order to the streams above,
            // but delivery still ends on the main scheduler, which the button update needs.
            viewModel.DraftFiltersHaveChanges
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .Subscribe(haveChanges =>
                {
                    // The chained assignment enables the apply button and also records the value
                    // that CanGoBack checks.
                    btnApplyFilters.Enabled = filtersHaveChanges = haveChanges;
                })
                .DisposedBy(disposables);

            viewModel.FiltersCanBeResetToDefault
                .SubscribeOn(CommentStreamIntegrator.Instance.BackgroundScheduler)
                .ObserveOn(CommentStreamIntegrator.Instance.MainScheduler)
                .Subscribe(can =>
                {
                    resetButtonEnabled = can;
                    // Forces OnCreateOptionsMenu to run again, so the reset item picks up the new
                    // resetButtonEnabled value.
                    Activity.InvalidateOptionsMenu();
                })
                .DisposedBy(disposables);
        }

        public override void OnPause()
        {
            base.OnPause();

            containerProjects.Click -= OnProjectsSelected;
            containerChannels.Click -= OnChannelsSelected;
            btnApplyFilters.Click -= OnApplyFiltersClicked;

            disposables.Clear();
        }

        public override void OnDetach()
        {
            base.OnDetach();
            // The null check covers a fragment built with the no-argument constructor, where no
            // view model exists.
            viewModel?.OnClosed();
        }

        private void OnApplyFiltersClicked(object sender, System.EventArgs e)
        {
            // Commits the draft filters, then pops this screen off the back stack.
            viewModel.ApplyFilters();
            Activity.SupportFragmentManager.PopBackStack();
        }

        private void OnProjectsSelected(object sender, System.EventArgs e)
        {
            // Replaces this screen in the host's common container with the projects list and adds
            // the change to the back stack under its name, so that going back returns here; this
            // fragment pauses meanwhile, and its next OnResume calls Load again.
            Activity.SupportFragmentManager.BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Replace(CommentStreamResourceIntegrator.Instance.id_common_fragment_container, new ProjectsFragment())
                .AddToBackStack(nameof(ProjectsFragment))
                .Commit();
        }

        private void OnChannelsSelected(object sender, System.EventArgs e)
        {
            Activity.SupportFragmentManager.BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Replace(CommentStreamResourceIntegrator.Instance.id_common_fragment_container, new ChannelsFragment())
                .AddToBackStack(nameof(ChannelsFragment))
                .Commit();
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater menuInflater)
        {
            base.OnCreateOptionsMenu(menu, menuInflater);
            menuInflater.Inflate(Resource.Menu.filters_menu, menu);

            var menuItem = menu.FindItem(Resource.Id.filters_reset_menu_item);

            // When reset is not possible, the title uses white with alpha 80 out of 255, about 31%
            // opacity, so it looks disabled.
            var color = resetButtonEnabled ?
                Color.White :
                new Color(ColorUtils.SetAlphaComponent((int)Color.White, 80));

            var spannableString = new SpannableString(Strings.Reset);
            // The span runs from 0 to the full length, so the whole title takes the chosen color.
            spannableString.SetSpan(new ForegroundColorSpan(color), 0, spannableString.Length(), 0);
            menuItem.SetTitle(spannableString);
            menuItem.SetEnabled(resetButtonEnabled);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.filters_reset_menu_item)
            {
                // Returning true consumes the event; the menu refreshes only when
                // FiltersCanBeResetToDefault emits.
                viewModel.ResetFiltersToDefault();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Returning false blocks the back press. For example, with unapplied changes and no
        /// discard yet, the dialog is shown and false is returned; after Yes, discardChanges is
        /// true, the re-sent back press calls this again, and it returns true.
        /// </summary>
        public bool CanGoBack()
        {
            if (filtersHaveChanges && !discardChanges)
            {
                ShowCloseAlert();
                return false;
            }
            else
            {
                return true;
            }
        }

        private void ShowCloseAlert()
        {
            var builder = new AlertDialog.Builder(Activity);
            builder.SetMessage(Strings.FilterDiscardMessageAndroid);
            builder.SetPositiveButton(Strings.Yes, (_, __) =>
            {
                discardChanges = true;
                // Sends the back press again so that CanGoBack runs once more, now with the
                // discard flag set.
                Activity.OnBackPressed();
            });
            // No only closes the dialog; the screen and its draft filters stay as they were.
            builder.SetNegativeButton(Strings.No, (_, __) => { });
            builder.Show();
        }
    }
}
