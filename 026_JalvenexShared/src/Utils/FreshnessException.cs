using System;

namespace Jalvenex.Shared.Utils;

//This exception is thrown when api refresh fails
public class FreshnessException : Exception
{
    /// <summary>
    /// The message defaults to an empty string.
    /// </summary>
    public FreshnessException(string message = "") : base(message)
    {

    }
}
