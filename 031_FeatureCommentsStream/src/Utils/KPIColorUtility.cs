/*
 * Gives any text a fixed text and border color pair by hashing it into one of seven palette
 * entries, so equal strings share colors. String hashes are randomized per process in .NET Core,
 * so the chosen colors hold only within one run.
 */
using System.Collections.Generic;

using NGraphics;

using static Jalvenex.Core.Utils.ColorUtility.ColorUtility.KPI;

namespace Feature.CommentsStream.Utils;

public static class KPIColorUtility
{
    public static Color GetTextColor(string text) => GetKPIColors(text).Item1;
    public static Color GetBorderColor(string text) => GetKPIColors(text).Item2;

    private static (Color, Color) GetKPIColors(string text)
    {
        var textHashCode = (text?.GetHashCode() ?? 0);
        // Null text hashes to 0 and therefore maps to the purple pair.
        var index = System.Math.Abs(textHashCode) % ModuleToColorsMap.Count;

        return ModuleToColorsMap[index];
    }

    /// <summary>
    /// Keys must run contiguously from 0 to Count - 1, because the computed index is used directly
    /// as the key.
    /// </summary>
    private static readonly Dictionary<int, (Color, Color)> ModuleToColorsMap = new()
    {
        { 0, (PurpleText, PurpleBorder) },
        { 1, (GreenText, GreenBorder) },
        { 2, (BlueText, BlueBorder) },
        { 3, (OrangeText, OrangeBorder) },
        { 4, (GrayText, GrayBorder)  },
        { 5, (RedText, RedBorder) },
        { 6, (YellowText, YellowBorder) }
    };
}
