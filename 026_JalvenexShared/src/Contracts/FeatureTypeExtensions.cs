/*
 * Maps features, primary modules and titles to debug feature modules; Cases is the only module
 * other than None that any of them yield.
 */
using System;
using static Jalvenex.Shared.Contracts.DebugConfigurationAdapter;
using Jalvenex.Shared.Models.Shared;
using Jalvenex.Shared.Utils;

namespace Jalvenex.Shared.Contracts;

public static class FeatureTypeExtensions
{
    public static bool Contains(this DebugFeatureModule module, FeatureType feature)
    {
        // Every feature maps to Cases, so this is true when each flag set in module is also set in
        // Cases.
        return GetModuleForFeature().HasFlag(module);

        DebugFeatureModule GetModuleForFeature()
        {
            return feature switch
            {
                _ => DebugFeatureModule.Cases,
            };
        }
    }

    public static DebugFeatureModule ToDebugFeatureModule(this PrimaryModule module)
    {
        return module switch
        {
            PrimaryModule.Cases => DebugFeatureModule.Cases,
            _ => DebugFeatureModule.None,
        };
    }

    public static DebugFeatureModule GetModule(this string title)
    {
        // Ordinal, case-sensitive substring check against Strings.Cases.
        if (title.Contains(Strings.Cases))
            return DebugFeatureModule.Cases;

        return DebugFeatureModule.None;
    }
}
