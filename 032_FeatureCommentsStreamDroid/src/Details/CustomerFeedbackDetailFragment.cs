/*
 * Shows one customer feedback entry in full: a fragment built with a CustomerFeedbackViewModel
 * fills its views from that model, styles them, and fits the comment text to the screen height.
 * OnViewCreated styles the views in SetupViews and then fills them in SetupData, which posts
 * AdjustFeedbackHeight to run after layout. OnResume records the screen and wires the back and
 * survey-response buttons, and OnPause unwires them, so the handlers are attached only while the
 * fragment is resumed. The survey button swaps in a response fragment on the back stack, and the
 * back button pops the stack.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using Jalvenex.Core.Droid.Utils;
using Feature.CommentsStream.Constants;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.Droid.Utils;
using Feature.CommentsStream.List.ViewModels;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Utils;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Droid.Extensions;

namespace Feature.CommentsStream.Droid.Details
{
    public class CustomerFeedbackDetailFragment : Fragment
    {
        public const string BackstackTag = "CustomerFeedback";
        /// <summary>
        /// Set only by the one-argument constructor. When the fragment is made with the
        /// parameterless constructor it stays null, and OnViewCreated and OnResume return early,
        /// leaving the inflated layout unfilled.
        /// </summary>
        private readonly CustomerFeedbackViewModel viewModel;

        private CommentStreamResourceIntegrator resource => CommentStreamResourceIntegrator.Instance;

        private int FragmentLayoutId => Resource.Layout.customer_feedback_detail_view;
        /// <summary>
        /// Each of these properties calls FindViewById on every access. They work only once
        /// OnCreateView has returned a view; before that, View is null.
        /// </summary>
        private ConstraintLayout OuterConstraint => View.FindViewById<ConstraintLayout>(Resource.Id.customer_feedback_detail_view_outer_constraint_layout);
        private ImageButton BackButton => View.FindViewById<ImageButton>(Resource.Id.back_button);
        private ImageView ScoreImageView => View.FindViewById<ImageView>(Resource.Id.score_image);
        private TextView FeedbackScoreTextView => View.FindViewById<TextView>(Resource.Id.score_textView);
        private TextView FriendlyTimeTextView => View.FindViewById<TextView>(Resource.Id.friendlyTime_textView);
        private TextView FeedbackTextView => View.FindViewById<TextView>(Resource.Id.answer_textView);
        private ImageView DataTypeImageView => View.FindViewById<ImageView>(Resource.Id.dataType_image);
        private TextView DataTypeTextView => View.FindViewById<TextView>(Resource.Id.dataType_textView);
        private TextView SurveyTypeTextView => View.FindViewById<TextView>(Resource.Id.surveyType_textView);
        private TextView ScoreTypeTextView => View.FindViewById<TextView>(Resource.Id.scoreType_textView);
        private TextView responseIdTextView => View.FindViewById<TextView>(Resource.Id.responseId_textView);
        private Button SurveyResponseButton => View.FindViewById<Button>(Resource.Id.surveyResponse_button);

        /// <summary>
        /// Lets Android re-create the fragment by reflection; an instance made this way has no view
        /// model.
        /// </summary>
        public CustomerFeedbackDetailFragment()
        {
        }

        public CustomerFeedbackDetailFragment(CustomerFeedbackViewModel customerFeedbackViewModel)
        {
            viewModel = customerFeedbackViewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(FragmentLayoutId, container, false);
        }

        /// <summary>
        /// SetupViews runs before SetupData so that fonts and content descriptions are in place
        /// before text is assigned. Both steps are skipped when there is no view model.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (viewModel is null)
            {
                return;
            }
            SetupViews();
            SetupData();
        }

        public override void OnResume()
        {
            base.OnResume();

            if (viewModel is null)
            {
                return;
            }

            // Runs on every resume, not just the first display, so returning from the survey
            // response fragment records the screen again.
            this.TrackScreen(viewModel);
            // Handlers are added here and removed in OnPause. This pairing keeps exactly one
            // handler per button across repeated pause and resume cycles.
            BackButton.Click += OnBackButtonClick;
            SurveyResponseButton.Click += SurveyResponseButtonClick;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Runs even when viewModel is null; in C#, removing a handler that was never added has
            // no effect.
            BackButton.Click -= OnBackButtonClick;
            SurveyResponseButton.Click -= SurveyResponseButtonClick;
        }

        private void SetupViews()
        {
            BackButton.SetImageResource(Resource.Drawable.ic_arrow_back);
            BackButton.ContentDescription = "back_button";
            FeedbackTextView.ContentDescription = AccessibilityIds.Detail.Essay;
            FeedbackScoreTextView.ContentDescription = AccessibilityIds.Detail.Score;

            FeedbackScoreTextView.Typeface = resource.Bold(Context);
            FriendlyTimeTextView.Typeface = resource.Bold(Context);
            FeedbackTextView.Typeface = resource.Regular(Context);
            DataTypeTextView.Typeface = resource.Medium(Context);
            SurveyTypeTextView.Typeface = resource.Regular(Context);
            ScoreTypeTextView.Typeface = resource.Medium(Context);
            responseIdTextView.Typeface = resource.Regular(Context);
            SurveyResponseButton.Typeface = resource.Medium(Context);
        }

        private void SetupData()
        {
            // The background and the score icon are both chosen from Sentiment, so the card colour
            // and the icon match for a given entry.
            OuterConstraint.SetBackgroundResource(ImageUtil.GetBackgroundImageResource(viewModel.Sentiment));
            OuterConstraint.RefreshDrawableState();

            ScoreImageView.SetImageResource(ImageUtil.GetIconResource(viewModel.Sentiment));
            FeedbackScoreTextView.Text = viewModel.Score.ToString();
            FriendlyTimeTextView.Text = viewModel.Timestamp;
            FeedbackTextView.Text = viewModel.QuoteEssay;
            DataTypeImageView.SetImageResource(ImageUtil.GetIconResource(viewModel.DataType));
            DataTypeTextView.Text = viewModel.DataType.ToValueString();
            SurveyTypeTextView.Text = viewModel.ProjectName;
            ScoreTypeTextView.Text = viewModel.MeasureAbbreviation;
            // The KPI text and border colours are derived from the abbreviation just written to
            // the text view, so they must come after that assignment. The layout must give this
            // view a GradientDrawable background, or the cast that follows throws.
            ScoreTypeTextView.SetTextColor(KPIColorUtility.GetTextColor(ScoreTypeTextView.Text).ToAndroid());
            ((Android.Graphics.Drawables.GradientDrawable)ScoreTypeTextView.Background).SetStroke(3, KPIColorUtility.GetBorderColor(ScoreTypeTextView.Text).ToAndroid());
            responseIdTextView.Text = viewModel.ResponseIdFormatted;
            // Posted rather than called directly because View.Height is still 0 before the first
            // layout pass; called now, it would always yield the one-line minimum.
            View.Post(AdjustFeedbackHeight);
        }

        /// <summary>
        /// The comment text gets whatever height is left after 467dp of fixed content, in 24dp
        /// lines. For example, a 779dp-tall view fits 13 lines. A view too short for a full line
        /// still shows one line.
        /// </summary>
        private void AdjustFeedbackHeight()
        {
            // Both dp amounts are converted to pixels with the current display density, so a given
            // dp height gives the same line count on any screen density.
            var fixedHeightPx = TypedValue.ApplyDimension(ComplexUnitType.Dip, 467, Resources.DisplayMetrics);
            var lineHeightPx = TypedValue.ApplyDimension(ComplexUnitType.Dip, 24, Resources.DisplayMetrics);
            // The cast truncates. For example, (779 - 467) / 24 is exactly 13, and (790 - 467) /
            // 24 = 13.46 also becomes 13.
            var maxLines = Math.Max(1, (int)((View.Height - fixedHeightPx) / lineHeightPx));
            FeedbackTextView.SetMaxLines(maxLines);
        }

        private void SurveyResponseButtonClick(object sender, EventArgs e)
        {
            // The fragment is built from ResponseId; ResponseIdFormatted is used only for the text
            // shown on screen.
            var fragment = resource.BuildUserResponseFragment(viewModel.ResponseId);
            // Replacing the shared container and adding the transaction to the back stack lets
            // back navigation return here. OnPause unwires the buttons as this fragment leaves,
            // and OnResume rewires them when it returns.
            Activity.SupportFragmentManager.BeginTransaction()
                .SetCustomAnimations(Resource.Animation.abc_grow_fade_in_from_bottom, Resource.Animation.abc_fade_out)
                .Replace(resource.id_common_fragment_container, fragment)
                .AddToBackStack(null)
                .Commit();
        }

        private void OnBackButtonClick(object sender, EventArgs e)
        {
            // Pops the top back-stack transaction; if the back stack is empty, nothing happens.
            FragmentManager.PopBackStack();
        }
    }
}
