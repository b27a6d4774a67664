/*
 * Declares opening the feedback page, with its label text as a constant.
 */
using System.Threading.Tasks;

namespace Jalvenex.Shared.Services
{
    public interface SendFeedbackService
    {
        public const string SubmitFeedback = "Submit Feedback";

        Task OpenFeedbackPageAsync();
    }
}
