/*
 * Binds one feedback item to a list row. The constructor looks up the row's views once, sets their
 * fonts and wires the click. Setup fills in texts and icons, hides the answer when it is blank,
 * and colors the measure badge from its abbreviation. A click passes the item most recently given
 * to Setup to the callback supplied by the adapter.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Core.Droid.Utils;
using Feature.CommentsStream.Droid.Utils;
using Feature.CommentsStream.Droid.Integration;
using Feature.CommentsStream.List.ViewModels;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.Utils;

namespace Feature.CommentsStream.Droid.List
{
    public class CustomerFeedbackViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Replaced on every Setup, because holders are reused for different items. A click
        /// therefore always reports the item currently shown.
        /// </summary>
        CustomerFeedbackViewModel feedback;
        private readonly Action<CustomerFeedbackViewModel> itemSelected;

        public TextView AnswerTextView { get; }
        public TextView DataTypeTextView { get; }
        public FrameLayout ScoreTypeAbbreviationFrame { get; }
        public TextView ScoreTypeAbbreviationTextView { get; }
        public TextView ScoreTextView { get; }
        public TextView DateTextView { get; }
        public TextView ProjectNameTextView { get; }
        public TextView DotTextView { get; }
        public ImageView ScoreImageView { get; }
        public ImageView DataTypeImageView { get; }
        public Space TopSpace { get; }

        public CustomerFeedbackViewHolder(View itemView, Context context, Action<CustomerFeedbackViewModel> itemSelected) : base(itemView)
        {
            AnswerTextView = itemView.FindViewById<TextView>(Resource.Id.answer_textView);
            DateTextView = itemView.FindViewById<TextView>(Resource.Id.date_textView);
            ProjectNameTextView = itemView.FindViewById<TextView>(Resource.Id.projectName_textView);
            DotTextView = itemView.FindViewById<TextView>(Resource.Id.projectName_textView);
            DataTypeTextView = itemView.FindViewById<TextView>(Resource.Id.data_type_textView);
            ScoreTypeAbbreviationFrame = itemView.FindViewById<FrameLayout>(Resource.Id.score_type_abbreviation_container);
            ScoreTypeAbbreviationTextView = itemView.FindViewById<TextView>(Resource.Id.score_type_abbreviation);
            ScoreTextView = itemView.FindViewById<TextView>(Resource.Id.score_textView);
            ScoreImageView = itemView.FindViewById<ImageView>(Resource.Id.score_image);
            DataTypeImageView = itemView.FindViewById<ImageView>(Resource.Id.data_type_image);
            TopSpace = itemView.FindViewById<Space>(Resource.Id.answer_top_spacer);

            // Fixed descriptions that are the same on every row.
            DateTextView.ContentDescription = "text_comment_stream_date";
            AnswerTextView.ContentDescription = "text_comment_stream_answer";
            ProjectNameTextView.ContentDescription = "text_comment_stream_project_name";
            ScoreTextView.ContentDescription = "text_comment_stream_score";

            this.itemSelected = itemSelected;
            // The handler is attached once here rather than in Setup, so rebinding a reused holder
            // does not stack click handlers.
            itemView.Clickable = true;
            itemView.Click += OnItemViewClick;

            AnswerTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(context);
            DateTextView.Typeface = CommentStreamResourceIntegrator.Instance.SemiBold(context);
            DotTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(context);
            ProjectNameTextView.Typeface = CommentStreamResourceIntegrator.Instance.Regular(context);
            DataTypeTextView.Typeface = CommentStreamResourceIntegrator.Instance.Medium(context);
            ScoreTypeAbbreviationTextView.Typeface = CommentStreamResourceIntegrator.Instance.Medium(context);
            ScoreTextView.Typeface = CommentStreamResourceIntegrator.Instance.Bold(context);
        }

        /// <summary>
        /// Icons, texts and visibility are all set again on every call, so nothing from a
        /// previously bound item carries over.
        /// </summary>
        public void Setup(CustomerFeedbackViewModel feedback)
        {
            this.feedback = feedback;

            var iconResource = ImageUtil.GetIconResource(feedback.Sentiment);
            ScoreImageView.SetBackgroundResource(iconResource);

            var dataIconResource = ImageUtil.GetIconResource(feedback.DataType);
            // A resource id of 0 means there is no icon for this data type, so the image is
            // removed from layout instead of left blank.
            DataTypeImageView.Visibility = dataIconResource == 0 ? ViewStates.Gone : ViewStates.Visible;
            DataTypeImageView.SetBackgroundResource(dataIconResource);

            this.AnswerTextView.Text = feedback.Essay;
            this.DateTextView.Text = feedback.Timestamp;
            this.ProjectNameTextView.Text = feedback.ProjectName;
            this.DataTypeTextView.Text = feedback.DataType.ToString();
            this.ScoreTextView.Text = feedback.Score.ToString();
            this.ScoreTypeAbbreviationTextView.Text = feedback.MeasureAbbreviation;

            // IsNullOrWhiteSpace already covers null and empty, so null, "" and "   " all count as
            // empty. Both the answer and its top spacer are then hidden, so no gap remains.
            var isAnswerEmpty = string.IsNullOrEmpty(feedback.Essay) || string.IsNullOrWhiteSpace(feedback.Essay);
            AnswerTextView.Visibility = isAnswerEmpty ? ViewStates.Gone : ViewStates.Visible;
            TopSpace.Visibility = isAnswerEmpty ? ViewStates.Gone : ViewStates.Visible;

            // The text color and the badge border both come from the abbreviation just set. The
            // border is drawn with a 3 px stroke, which requires the frame's background to be a
            // GradientDrawable.
            ScoreTypeAbbreviationTextView.SetTextColor(KPIColorUtility.GetTextColor(ScoreTypeAbbreviationTextView.Text).ToAndroid());
            (ScoreTypeAbbreviationFrame.Background as GradientDrawable)!.SetStroke(3, KPIColorUtility.GetBorderColor(ScoreTypeAbbreviationTextView.Text).ToAndroid());
        }

        private void OnItemViewClick(object sender, EventArgs e)
        {
            // Before the first Setup, the callback receives null.
            itemSelected?.Invoke(feedback);
        }
    }
}
