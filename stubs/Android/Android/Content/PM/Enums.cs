// Stand-in for Mono.Android's Android.Content.PM.Permission and ScreenOrientation.
namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }

    public enum ScreenOrientation
    {
        /// <summary>
        /// Several of Android's orientations, the values 6 to 9 and 11 to 13, are not defined here.
        /// </summary>
        Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5,
        FullSensor = 10, Locked = 14
    }
}
