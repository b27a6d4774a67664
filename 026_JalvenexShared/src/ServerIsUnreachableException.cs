/*
 * Exception whose message is always the Strings.ServerIsUnreachable resource text.
 */
namespace Jalvenex.Shared
{
    public class ServerIsUnreachableException : Exception
    {
        public ServerIsUnreachableException() : base(Strings.ServerIsUnreachable)
        {
        }
    }
}
