/*
 * Exception type with an optional message, adding no members beyond its two constructors.
 */
using System;

namespace Feature.Cases.Details.ViewModels
{
    public class ConfigurationMappingException : Exception
    {
        public ConfigurationMappingException()
        {
        }

        public ConfigurationMappingException(string message)
            : base(message)
        {
        }        
    }
}
