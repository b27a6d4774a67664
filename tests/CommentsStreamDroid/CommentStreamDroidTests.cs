using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Calrofen.UltraPullToRefresh;
using Feature.CommentsStream.Droid.Filter;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Droid.List;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using PlatformSDK.Droid.CustomViews;
using PlatformSDK.Droid.CustomViews.NotificationView;
using Tests.CommentsStream;
using Xunit;
using Resource = Feature.CommentsStream.Droid.Resource;

namespace Tests.CommentsStreamDroid;

public class CommentStreamDroidTests
{
    /// <summary>
    /// ??= installs it only when none is set, so every test instance reuses the first one.
    /// </summary>
    public CommentStreamDroidTests() => CommentStreamResourceIntegrator.Instance ??= new HostResources();

    [Fact]
    public void Feedback_rows_show_their_view_model_and_report_a_tap()
    {
        CustomerFeedbackViewModel tapped = null;
        // The adapter calls this callback with the view model of the tapped row.
        var adapter = new CustomerFeedbackAdapter(vm => tapped = vm);
        var feedback = new List<CustomerFeedbackViewModel>
        {
            new() { Score = 9, Sentiment = Sentiment.Positive, DataType = DataType.Digital, Timestamp = "2h ago", MeasureAbbreviation = "NPS", Essay = "Great staff", ProjectName = "Store Survey" },
            new() { Score = 2, Sentiment = Sentiment.Negative, DataType = DataType.Poll, Timestamp = "1d ago", MeasureAbbreviation = "CES", Essay = "  ", ProjectName = "Quick Poll" },
        };
        adapter.Add(feedback);
        // The rows are read straight from the RecyclerView's children. This relies on the list
        // having laid out a child for each item.
        var list = new RecyclerView(global::Android.App.Application.Context);
        list.SetAdapter(adapter);

        var row = list.GetChildAt(0)!;
        string Text(View r, int id) => r.FindViewById<TextView>(id)!.Text;
        // The texts of row one are listed in the order of the ids. DataType.Digital is shown as
        // "Digital" and the score 9 as "9".
        Assert.Equal(new[] { "Great staff", "2h ago", "Store Survey", "Digital", "9", "NPS" },
            new[] { Resource.Id.answer_textView, Resource.Id.date_textView, Resource.Id.projectName_textView, Resource.Id.data_type_textView, Resource.Id.score_textView, Resource.Id.score_type_abbreviation }.Select(id => Text(row, id)));
        // Both icons are checked through their background resource rather than an image source.
        Assert.Equal(Resource.Drawable.digital, row.FindViewById(Resource.Id.data_type_image)!.BackgroundResourceId);
        Assert.Equal(Resource.Drawable.positive_sentiment, row.FindViewById(Resource.Id.score_image)!.BackgroundResourceId);
        // A blank essay hides the answer; a data type without an icon hides the icon.
        Assert.Equal(ViewStates.Gone, list.GetChildAt(1)!.FindViewById(Resource.Id.answer_textView)!.Visibility);
        Assert.Equal(ViewStates.Gone, list.GetChildAt(1)!.FindViewById(Resource.Id.data_type_image)!.Visibility);

        // Assert.Same requires the callback to get the very instance that was added, not an equal
        // copy.
        list.GetChildAt(1)!.PerformClick();
        Assert.Same(feedback[1], tapped);
    }

    [Fact]
    public async Task Filter_summary_shows_the_selection_and_apply_saves_a_changed_draft()
    {
        // The filters are loaded before the fragment is built, so its first binding already has
        // data.
        var dataSource = new CommentStreamBackendDouble().CreateDataSource();
        await dataSource.LoadFiltersAsync();
        var host = new HostActivity();
        host.Show(new CommentStreamFilterFragment(new CommentStreamFilterViewModelImp(dataSource)));
        string Text(int id) => host.FindViewById<TextView>(id)!.Text;
        Button Apply() => host.FindViewById<Button>(Resource.Id.btnApplyFilters)!;

        // With nothing deselected, the summary reads "All Projects" and "All Types". Apply stays
        // disabled because the draft has no changes.
        Assert.Equal(new[] { "All Projects", "All Types" }, new[] { Text(Resource.Id.lblProjectsSelected), Text(Resource.Id.lblChannelsSelected) });
        Assert.False(Apply().Enabled);

        // A sub-screen goes over the summary on the back stack; back on the summary it shows the draft.
        host.SupportFragmentManager.BeginTransaction().Replace(global::Android.Resource.Id.Content, new Fragment()).AddToBackStack(null).Commit();
        (await new ChannelsViewModelImp(dataSource).Load())[1].Selected = false;
        // Popping the back stack returns to the summary, which has to rebind from the draft that
        // changed while it was covered.
        host.SupportFragmentManager.PopBackStack();
        // Only the survey channel is left selected, so its name replaces the "All Types" text.
        Assert.Equal("Surveys", Text(Resource.Id.lblChannelsSelected));
        Assert.True(Apply().Enabled);

        // The click goes through the real button, so it also proves the button was enabled.
        Apply().PerformClick();
        Assert.True(dataSource.FiltersApplied);
        Assert.False(dataSource.SavedFilters.Channels[1].Selected);
    }

    /// <summary>
    /// Drives the activity lifecycle by hand before committing the fragment into the platform
    /// content container.
    /// </summary>
    private class HostActivity : FragmentActivity
    {
        public void Show(Fragment fragment)
        {
            // A null bundle means the activity starts with no saved state.
            OnCreate(null);
            OnStart();
            OnResume();
            SupportFragmentManager.BeginTransaction().Replace(global::Android.Resource.Id.Content, fragment).Commit();
        }
    }

    /// <summary>The host app's part of the feature: the container id, and no fonts.</summary>
    private class HostResources : CommentStreamResourceIntegrator
    {
        /// <summary>
        /// A zero drawable id means no icon is given for this resource.
        /// </summary>
        public override int drawable_ic_cloud_off => 0;
        /// <summary>
        /// Using the platform content id makes the feature's own fragment transactions land in the
        /// HostActivity's container.
        /// </summary>
        public override int id_common_fragment_container => global::Android.Resource.Id.Content;
        /// <summary>
        /// Pull-to-refresh setup does nothing, and a bare FrameLayout stands in for the loading
        /// indicator.
        /// </summary>
        public override void InitializePtrLayout(PtrFrameLayout frameLayout, Context context, RefreshableContent refrashable) { }
        public override View CreateLoadingIndicator(Context context, int height, Color backgroundColor) => new FrameLayout(context);
        /// <summary>
        /// These two throw, so any test that reaches notifications or a user response screen fails.
        /// </summary>
        public override NotificationViewConnector GetNotificationViewConnector(ViewGroup container, int targetIndex, ViewGroup.LayoutParams layoutParam) => throw new NotSupportedException();
        public override Fragment BuildUserResponseFragment(long responseId) => throw new NotSupportedException();
        public override Typeface Medium(Context context) => null;
        public override Typeface Regular(Context context) => null;
        public override Typeface SemiBold(Context context) => null;
        public override Typeface Bold(Context context) => null;
        /// <summary>
        /// All three sentiment backgrounds are the same colour, so no test here can tell them apart
        /// by colour.
        /// </summary>
        public override Color PositiveSentimentBackground => Color.White;
        public override Color NeutralSentimentBackground => Color.White;
        public override Color NegativeSentimentBackground => Color.White;
    }
}
