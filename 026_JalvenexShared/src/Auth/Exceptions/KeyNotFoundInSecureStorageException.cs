/*
 * Exception for a key that is missing from secure storage; ExceptionHelper produces it for the
 * matching error code.
 */
using System;
using System.Runtime.Serialization;

namespace Jalvenex.Shared.Auth.Exceptions
{
    [Serializable]
    public class KeyNotFoundInSecureStorageException : Exception
    {
        public KeyNotFoundInSecureStorageException()
        {
        }

        public KeyNotFoundInSecureStorageException(string message) : base(message)
        {
        }

        public KeyNotFoundInSecureStorageException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Serialization constructor; it passes the stored exception data to the base class.
        /// </summary>
        protected KeyNotFoundInSecureStorageException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
