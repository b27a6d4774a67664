/*
 * Holds the screen name "Comment Stream" as one shared constant.
 */
namespace Feature.CommentsStream.Constants
{
    public static class ScreenNames
    {
        public static readonly string CommentStream = "Comment Stream";
    }
}
