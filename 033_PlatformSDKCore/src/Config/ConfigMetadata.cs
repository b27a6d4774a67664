/*
 * Immutable config identifier, version number and reset flag, set once by the constructor, with
 * three const key-name strings declared alongside them.
 */
using System;

namespace PlatformSDK.Core.Config
{
    public struct ConfigMetadata
    {
        public const string ResetKey = "reset";
        public const string VersionKey = "version";
        public const string ConfigIdKey = "id";
        public string ConfigId { get; }
        public int Version { get; }
        public bool Reset { get; }

        public ConfigMetadata(string id, int version, bool reset)
        {
            ConfigId = id;
            Version = version;
            Reset = reset;
        }


    }
}
