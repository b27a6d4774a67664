/*
 * Holds one shared constant string made of a single space character.
 */
namespace Feature.CommentsStream.Constants
{
    public static class Common
    {
        public static readonly string Space = " ";
    }
}
