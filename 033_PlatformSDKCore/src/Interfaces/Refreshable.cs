/*
 * Exposes a settable last-update timestamp and a read-only IsFresh flag.
 */
using System;

namespace PlatformSDK.Core.Interfaces
{ 
    public interface Refreshable
    {
        DateTimeOffset LastUpdatedAt { get; set; }

        bool IsFresh { get; }
    }
}
