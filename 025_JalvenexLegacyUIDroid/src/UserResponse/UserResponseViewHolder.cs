/*
 * Binds one answer row: number, question, optional answer text and a status badge. Setup runs on
 * every bind and rows are recycled, so it sets each view's state on every call.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Jalvenex.Shared;
using Jalvenex.Shared.UserResponses;
using Resource = Android.Resource;

namespace Jalvenex.LegacyUI.Droid.UserResponse
{
    class UserResponseViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView numberTv;
        private readonly TextView questionTv;
        private readonly TextView answerTv;
        private readonly TextView markTv;

        public UserResponseViewHolder(View itemView) : base(itemView)
        {
            // The app's ids are reached through Droid.Resource because the bare name Resource is
            // aliased to Android.Resource in this file.
            this.numberTv = itemView.FindViewById<TextView>(Droid.Resource.Id.user_response_record_number_tv);
            this.questionTv = itemView.FindViewById<TextView>(Droid.Resource.Id.user_response_record_question_tv);
            this.answerTv = itemView.FindViewById<TextView>(Droid.Resource.Id.user_response_record_answer_tv);
            this.markTv = itemView.FindViewById<TextView>(Droid.Resource.Id.user_response_record_mark_tv);
        }

        public void Setup(UserResponseItemViewModel recordModel)
        {
            numberTv.Text = recordModel.Number.ToString();
            questionTv.Text = recordModel.Question;
            answerTv.Text = recordModel.Answer;
            // A null or empty answer hides the answer view.
            answerTv.Visibility = string.IsNullOrEmpty(recordModel.Answer) ? ViewStates.Gone : ViewStates.Visible;

            // NotAnswered, Partial and NotAsked each show the badge with their own text and
            // background; any other status hides it, and because every branch sets Visibility a
            // recycled row never keeps an earlier row's badge.
            if(recordModel.Status == ResponseStatusEnum.NotAnswered)
            {
                markTv.Text = Strings.UserResponseNotAnswered;
                markTv.Visibility = ViewStates.Visible;
                markTv.SetBackgroundResource(Droid.Resource.Drawable.user_response_record_mark_not_answered_bgd);
            }
            else if(recordModel.Status == ResponseStatusEnum.Partial)
            {
                markTv.Text = Strings.UserResponsePartial;
                markTv.Visibility = ViewStates.Visible;
                markTv.SetBackgroundResource(Droid.Resource.Drawable.user_response_record_mark_partial_bgd);
            }
            else if (recordModel.Status == ResponseStatusEnum.NotAsked)
            {
                markTv.Text = Strings.UserResponseNotAsked;
                markTv.Visibility = ViewStates.Visible;
                markTv.SetBackgroundResource(Droid.Resource.Drawable.user_response_record_mark_not_asked_bgd);
            }
            else
            {
                markTv.Visibility = ViewStates.Gone;
            }
            
        }
    }
}
