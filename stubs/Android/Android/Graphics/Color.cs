// Stand-in for Mono.Android's Android.Graphics.Color: an ARGB colour value.
namespace Android.Graphics
{
    public partial struct Color : IEquatable<Color>
    {
        public Color(byte r, byte g, byte b, byte a) { R = r; G = g; B = b; A = a; }
        public Color(int r, int g, int b, int a = 255) : this((byte)r, (byte)g, (byte)b, (byte)a) { }
        public Color(int argb) : this((byte)(argb >> 16), (byte)(argb >> 8), (byte)argb, (byte)(argb >> 24)) { }

        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        public static Color White => new(255, 255, 255, 255);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static implicit operator int(Color c) => c.ToArgb();

        public bool Equals(Color other) => ToArgb() == other.ToArgb();
        public override bool Equals(object? obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => ToArgb();
        public static bool operator ==(Color a, Color b) => a.Equals(b);
        public static bool operator !=(Color a, Color b) => !a.Equals(b);
        public override string ToString() => $"#{ToArgb():X8}";
    }
}
