using Feature.Cases.Comments.Serializable;
using System.Threading.Tasks;
namespace Feature.Cases.Comments.Services
{
    public interface CaseCommentsService
    {
        /// <summary>
        /// Uses plain page and size integers rather than PageParams.
        /// </summary>
        Task<CommentsResponse> GetCommentsAsync(long caseId, int page, int itemsPerPage);
    }
}
