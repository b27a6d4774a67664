/*
 * Picks an avatar color resource for a name from a fixed twelve-entry palette, with grey for
 * unassigned avatars.
 */
using System;
using System.Collections.Generic;

namespace Jalvenex.LegacyUI.Droid.Utils
{
    public static class AvatarColorUtility
    {
        private static readonly Dictionary<int, int> ModuleToColorMap = new Dictionary<int, int>
        {
            {0, Resource.Color.blue},
            {1, Resource.Color.blue_lighter},
            {2, Resource.Color.purple},
            {3, Resource.Color.gold},
            {4, Resource.Color.green},
            {5, Resource.Color.tomato_light},
            {6, Resource.Color.orange},
            {7, Resource.Color.charcoal_light},
            {8, Resource.Color.grey_400},
            {9, Resource.Color.purple_light},
            {10, Resource.Color.gold_light},
            {11, Resource.Color.orange_lighter}
        };

        public static int GetColorId(string name, bool unassigned = false)
        {
            if (unassigned)
            {
                return Resource.Color.grey_400;
            }

            // Keys run from 0 to 11, so every index is present, and a null name hashes as 0 and
            // gets blue. Example: a hash of -25 gives 25 % 12 = 1, which is blue_lighter.
            var index = Math.Abs(name?.GetHashCode() ?? 0) % ModuleToColorMap.Count;
            return ModuleToColorMap[index];
        }
    }
}
