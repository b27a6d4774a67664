// Stands in for Microsoft.Maui.Essentials' Preferences (its plain .NET build throws): values kept
// per key for the life of the process.
using System.Collections.Concurrent;

namespace Microsoft.Maui.Storage;

public static class Preferences
{
    private static readonly ConcurrentDictionary<string, object> Values = new();

    public static int Get(string key, int defaultValue) =>
        Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;

    public static void Set(string key, int value) => Values[key] = value;
}
