/*
 * Exception for an access token that is not valid, also used to surface an expired refresh token
 * to callers.
 */
using System;
using System.Runtime.Serialization;

namespace Jalvenex.Shared.Auth.Exceptions
{
    [Serializable]
    public class AccessTokenNotValidException : Exception
    {
        public AccessTokenNotValidException()
        {
        }

        public AccessTokenNotValidException(string message) : base(message)
        {
        }

        public AccessTokenNotValidException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Serialization constructor; it passes the stored exception data to the base class.
        /// </summary>
        protected AccessTokenNotValidException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
