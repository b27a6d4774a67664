/*
 * Declares application-specific exception types, each a plain Exception subclass whose message
 * defaults to an empty string. ResponseServiceImp throws NoDataException for an HTTP 404.
 */
using System;

namespace Jalvenex.Shared.Utils
{
    /// <summary>
    /// Marks a missing resource, as opposed to a general failure, so callers can tell the two
    /// apart.
    /// </summary>
    public class NoDataException : Exception
    {
        public NoDataException(string message = "") : base(message) { }
    }
    public class AuthorizationException : Exception
    {
        public AuthorizationException(string message = "") : base(message) { }
    }
    public class AccessDeniedException : Exception
    {
        public AccessDeniedException(string message = "") : base(message) { }
    }
    public class RecoverableException : Exception
    {
        public RecoverableException(string message = "") : base(message) { }
    }
    public class NetworkException : Exception
    {
        public NetworkException(string message = "") : base(message) { }
    }
    public class GenericException : Exception
    {
        public GenericException(string message = "") : base(message) { }
    }
}
