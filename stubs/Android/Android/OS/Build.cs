// Stand-in for Mono.Android's Android.OS.Build / BuildVersionCodes: the platform version the
// stand-in host reports.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        JellyBean = 16, Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29, R = 30,
        S = 31, Tiramisu = 33, UpsideDownCake = 34
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
        }
    }
}
