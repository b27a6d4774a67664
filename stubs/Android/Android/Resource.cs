// Stand-in for Mono.Android's Android.Resource (android.R): the framework ids and layouts the app names.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            /// <summary>The activity's content frame, where SetContentView puts the layout.</summary>
            public const int Content = 0x01020002;

            /// <summary>The action bar's home / up button, as a menu item id.</summary>
            public const int Home = 0x0102002c;
        }

        public sealed class Layout
        {
            /// <summary>The framework's one-line list row (a TextView).</summary>
            public const int SimpleListItem1 = 0x01090003;
        }
    }
}
