/*
 * One page of comments together with the total number available across all pages.
 */
using System.Collections.Generic;

namespace Feature.Cases.Comments.ViewModels
{
    public class CommentsResponseViewModel
    {
        public int TotalCount { get; set; } 
        public List<CommentViewModel> Comments { get; set; } 
    }
}
