/*
 * Exception for when the device does not support secure storage; ExceptionHelper produces it for
 * the matching code.
 */
using System;
using System.Runtime.Serialization;

namespace Jalvenex.Shared.Auth.Exceptions
{
    public class SecureStorageNotSupportedException : Exception
    {
        public SecureStorageNotSupportedException()
        {
        }

        public SecureStorageNotSupportedException(string message) : base(message)
        {
        }

        public SecureStorageNotSupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }
        /// <summary>
        /// Serialization constructor; it passes the stored exception data to the base class.
        /// </summary>
        protected SecureStorageNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
