// Stand-in for Mono.Android's Android.Graphics.Rect: a mutable rectangle.
using Android.Runtime;

namespace Android.Graphics
{
    [Register("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public bool Contains(int x, int y) => x >= Left && x < Right && y >= Top && y < Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }
}
