/*
 * Exception for when no access token is available; ExceptionHelper produces it for the
 * AccessTokenNotFound code.
 */
using System;
using System.Runtime.Serialization;

namespace Jalvenex.Shared.Auth.Exceptions
{
    [Serializable]
    public class AccessTokenNotFoundException : Exception
    {
        public AccessTokenNotFoundException()
        {
        }

        public AccessTokenNotFoundException(string message) : base(message)
        {
        }

        public AccessTokenNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Serialization constructor; it passes the stored exception data to the base class.
        /// </summary>
        protected AccessTokenNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
