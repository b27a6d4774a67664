/*
 * Lists the named server environments a debug build can choose from, with Dev as both the default
 * and the starting pick, plus shared JSON serializer settings.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PlatformSDK.Core;
using Environment = PlatformSDK.Core.Environment;

namespace Jalvenex.Shared.Constants;

public static class DebugPresetRemotes
{
    public const string DevName = "Dev";
    public const string StagingName = "Staging";
    public const string ProductionName = "Prod";

    public const string DevServerRoot = "https://dev.server.example";
    public const string StagingServerRoot = "https://staging.server.example";
    public const string ProductionServerRoot = "https://production.server.example";

    public static Environment Dev = new Environment(DevName, DevServerRoot);
    public static Environment Staging = new Environment(StagingName, StagingServerRoot);
    public static Environment Production = new Environment(ProductionName, ProductionServerRoot);

    /// <summary>
    /// Holds the same three objects as the fields above, in Dev, Staging, Production order.
    /// </summary>
    public static List<Environment> EnvironmentsList = new List<Environment>() { Dev, Staging, Production };
    public static readonly Environment DefaultEnvironment = Dev;

    /// <summary>
    /// Mutable and starts as Dev; assigning it changes the pick for any code that reads it
    /// afterwards.
    /// </summary>
    public static Environment SelectedEnvironment = DefaultEnvironment;

    public const bool ShouldUseChaosMonkey = false;

    public static class Json
    {
        public static JsonSerializerSettings SerializerSettings
        {
            get
            {
                // Built anew on each get, so callers can change their copy freely; dates are read
                // and written as UTC, date-looking strings parse to DateTime, and property names
                // are camelCased.
                var settings = new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                    DateParseHandling = DateParseHandling.DateTime
                };
                settings.ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver();

                return settings;
            }
        }
    }
}
