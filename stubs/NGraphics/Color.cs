// Stands in for NGraphics (package not served here): the Color members the app calls.
namespace NGraphics;

/// <summary>An RGBA colour with 0-255 channels, built from 0-1 values.</summary>
public struct Color
{
    public byte R;
    public byte G;
    public byte B;
    public byte A;

    public static Color FromRGB(double red, double green, double blue, double alpha = 1.0) =>
        new() { R = Channel(red), G = Channel(green), B = Channel(blue), A = Channel(alpha) };

    public Color WithAlpha(double alpha) => this with { A = Channel(alpha) };

    private static byte Channel(double value) => (byte)Math.Round(Math.Clamp(value, 0, 1) * 255);
}
