// Stand-in for Mono.Android's Android.OS.Bundle: saved state handed to lifecycle callbacks.
using Android.Runtime;

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
    }
}
