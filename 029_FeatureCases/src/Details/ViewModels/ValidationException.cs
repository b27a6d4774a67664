/*
 * Exception type adding only a constructor that takes a message.
 */
using System;

namespace Feature.Cases.Details.ViewModels
{
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message)
        {
        }
    }
}
