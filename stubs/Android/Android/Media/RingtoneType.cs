// Stand-in for Mono.Android's Android.Media.RingtoneType: the kinds of default sounds.
namespace Android.Media
{
    [Flags]
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }
}
