// Stand-in for Mono.Android's Android.Resource (android.R): the framework ids the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            /// <summary>The activity's content frame, where SetContentView puts the layout.</summary>
            public const int Content = 0x01020002;
        }
    }
}
