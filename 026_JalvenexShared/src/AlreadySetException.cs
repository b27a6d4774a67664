/*
 * Parameterless exception raised when a server error message reports something already set.
 */
namespace Jalvenex.Shared;

public class AlreadySetException : Exception
{
    public AlreadySetException() { }
}
