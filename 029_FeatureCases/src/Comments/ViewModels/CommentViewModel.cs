/*
 * Plain data for one displayed comment, filled by the comment data sources; CreationTime holds
 * already-formatted text rather than a date value.
 */
using System.Diagnostics;

namespace Feature.Cases.Comments.ViewModels
{
    /// <summary>
    /// The debugger shows each instance by its CommentText.
    /// </summary>
    [DebuggerDisplay("{CommentText}")]
    public class CommentViewModel
    {
        public string CommentText { get; set; }
        public string Author { get; set; }
        public string AuthorInitials { get; set; }
        public string Recipients { get; set; }
        public string CreationTime { get; set; }

        public CommentType Type { get; set; }
        public bool FromCurrentUser { get; set; }
    }
}
