/*
 * Holds a palette of named colours built from six-digit hex strings, plus nested groups that give
 * those colours role names such as text, sentiment, background and state. Every hex colour goes
 * through GetColorFromHex, which turns each byte pair into a 0–1 channel value with full opacity.
 * The nested groups mostly alias outer fields, so reading them first runs the outer static
 * initializers. The KPI group parses its own hex values instead.
 */
using System;
using System.Globalization;
using NGraphics;

namespace Jalvenex.Core.Utils.ColorUtility;

// Designed this way to allow updates in the future from design system
public abstract class ColorUtility
{
    /// <summary>
    /// Channel values here use a 0–255 scale with alpha 255, unlike the 0–1 floats that
    /// GetColorFromHex produces. Only derived classes can read them.
    /// </summary>
    protected static (float, float, float, float) Cerulean => (0, 159, 234, 255);
    protected static (float, float, float, float) Heather => (183,192,204, 255);

    /// <summary>
    /// Blue and JalvenexBlue parse to the same colour. Hex parsing ignores case, so "0067FB" and
    /// "0067fb" are equal.
    /// </summary>
    public static Color Blue = GetColorFromHex("0067FB");
    public static Color JalvenexBlue = GetColorFromHex("0067fb");
    public static Color JalvenexBlueLighter = GetColorFromHex("b3d4ff");
    public static Color JalvenexPurple = GetColorFromHex("6f42c1");
    public static Color JalvenexPurpleLight = GetColorFromHex("b392f0");
    public static Color JalvenexGold = GetColorFromHex("ffba0a");
    public static Color JalvenexGoldLight = GetColorFromHex("f8cd65");
    public static Color JalvenexGreen = GetColorFromHex("36a93f");
    public static Color JalvenexTomatoLight = GetColorFromHex("fd5151");
    public static Color JalvenexOrange = GetColorFromHex("f29839");
    public static Color JalvenexOrangeLighter = GetColorFromHex("ffab70");
    public static Color JalvenexCharcoalLight = GetColorFromHex("627085");
    public static Color JalvenexBlackest = GetColorFromHex("000000");
    public static Color White = GetColorFromHex("ffffff");
    public static Color Tomato = GetColorFromHex("ec3b24");
    public static Color TomatoLight = GetColorFromHex("fd5151");
    public static Color Orange = GetColorFromHex("f29839");
    public static Color Purple = GetColorFromHex("9544ed");
    public static Color PurpleLight = GetColorFromHex("b392f0");
    public static Color Green = GetColorFromHex("36a93f");
    public static Color Gold = GetColorFromHex("ffba0a");
    public static Color Grey100 = GetColorFromHex("f8f9f9");
    public static Color Grey200 = GetColorFromHex("e9ebed");
    public static Color Grey300 = GetColorFromHex("d8dcde");
    public static Color Grey400 = GetColorFromHex("c2c8cc");
    public static Color Grey600 = GetColorFromHex("7f8891");
    public static Color CharcoalLight = GetColorFromHex("627085");
    public static Color CharcoalDark = GetColorFromHex("2a3649");
    public static Color Black = GetColorFromHex("262a32");
    public static Color BlackLight = GetColorFromHex("31353d");

    /// <summary>
    /// Reads the six hex digits as red, green and blue pairs and returns an opaque colour with each
    /// channel scaled to 0–1. For example, "0067FB" gives red 0, green 0x67 = 103 (about 0.404) and
    /// blue 0xFB = 251 (about 0.984).
    /// </summary>
    public static Color GetColorFromHex(string hexColor)
    {
        // Only the length is checked here. A null string throws on Length, and non-hex characters
        // make int.Parse throw. A leading '#' counts toward the six characters, so "#0067F" passes
        // this check and then fails in parsing.
        if (hexColor.Length != 6) throw new ArgumentException("Hex values must be 6 characters");
        var red = int.Parse(hexColor.Substring(0, 2), NumberStyles.HexNumber);
        var green = int.Parse(hexColor.Substring(2, 2), NumberStyles.HexNumber);
        var blue = int.Parse(hexColor.Substring(4, 2), NumberStyles.HexNumber);

        // Dividing by 255f keeps the channels in floating point. Alpha is fixed at 1, so callers
        // that need transparency apply WithAlpha afterwards, as StateChange does.
        return Color.FromRGB(red / 255f, green / 255f, blue / 255f, 1d);
    }

    /// <summary>
    /// Role names for backgrounds, taking their values from the outer palette when this nested
    /// class initializes.
    /// </summary>
    public static class Background
    {
        public static Color LightBackground = White;
        public static Color ShadedBackground = Grey300;
    }

    public static class Text
    {
        public static Color DefaultText = BlackLight;
        public static Color TextOverlay = Blue;
        public static Color BodyText = Black;
        public static Color BodyHighlightText = Black;
        public static Color NoResponseText = Grey400;
        public static Color SubText = CharcoalLight;
        public static Color DarkBackgroundText = White;
        public static Color UrlLink = Blue;
    }

    public static class Sentiment
    {
        public static Color Positive = Green;
        public static Color Negative = Tomato;
        public static Color Neutral = Gold;
    }


    public static class Badge
    {
        public static Color StarColor = Gold;
    }

    public static class GenericUI
    {
        public static Color Divider = Grey400;
    }



    public class StateChange
    {
        public static Color Disabled = CharcoalLight;
        /// <summary>
        /// Grey300 at 30% opacity, so whatever is underneath shows through the selection tint.
        /// </summary>
        public static Color Selected = Grey300.WithAlpha(0.3);
        public static Color Unselected = White;
    }

    /// <summary>
    /// KPI colours come as a text and border pair for each hue, each parsed directly rather than
    /// taken from the outer palette.
    /// </summary>
    public class KPI
    {
        public static Color PurpleText = GetColorFromHex("533092");
        public static Color PurpleBorder = GetColorFromHex("e6dcfd");

        public static Color GreenText = GetColorFromHex("027245");
        public static Color GreenBorder = GetColorFromHex("bef2de");

        public static Color BlueText = GetColorFromHex("0052c9");
        public static Color BlueBorder = GetColorFromHex("b3d4ff");

        public static Color OrangeText= GetColorFromHex("d7750e");
        public static Color OrangeBorder= GetColorFromHex("ffedda");

        public static Color GrayText= GetColorFromHex("737373");
        public static Color GrayBorder= GetColorFromHex("d2d2d2");

        public static Color RedText= GetColorFromHex("e86866");
        public static Color RedBorder= GetColorFromHex("ffdbda");

        public static Color YellowText= GetColorFromHex("c08b02");
        public static Color YellowBorder= GetColorFromHex("fff1ca");
    }
}
