using System;
using Jalvenex.Shared.Constants;
using PlatformSDK.Core.Exceptions;

namespace Jalvenex.Shared.Debug
{
    /// <summary>
    /// Debug switch that makes data calls fail on purpose with exceptions chosen by a static
    /// preset.
    /// </summary>
    public class ChaosMonkey
    {
        /// <summary>
        /// Flag values, but the getter below matches only single values, so combined flags produce
        /// no error.
        /// </summary>
        [Flags]
        public enum Preset
        {
            None = 0,
            Unauthorized = (1 << 0),
            NoData = (1 << 1),
            PushDataError = (1 << 2),
            FetchDataError = (1 << 3),
            NoInternet = (1 << 4),
        };

        /// <summary>
        /// The current preset.
        /// </summary>
        public static Preset DebugPreset { get; set; } = Global.Debug.DefaultErrorPreset;

        /// <summary>
        /// Returns a configured exception according to the current preset, or `null` if no exception is warranted.
        /// </summary>
        public static Exception Exception
        {
            get
            {
                // Every preset uses the same message, so these errors can be told apart from real
                // ones in logs.
                var msg = "This error was brought to you by ChaosMonkey™";

                switch (DebugPreset)
                {
                    case Preset.Unauthorized: return new AuthorizationException(msg);
                    case Preset.NoInternet: return new NetworkReachabilityException(msg);
                    case Preset.NoData: return new NoDataErrorException(msg);
                    // Fetch and push errors both map to ServerResponseException, so callers cannot
                    // tell them apart.
                    case Preset.FetchDataError: return new ServerResponseException(msg); // there is no more granular exceptions
                    case Preset.PushDataError: return new ServerResponseException(msg); // there is no more granular exceptions
                    default: return null;
                }
            }
        }
    }
}
