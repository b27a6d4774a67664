/*
 * Contract that reads default configuration as metadata plus a string-to-string property
 * dictionary.
 */
using System.Collections.Generic;

namespace PlatformSDK.Core.Config
{
    public interface IDefaultConfigReader
    {
        ConfigMetadata GetMetadata();

        Dictionary<string, string> GetProperties();
    }
}
