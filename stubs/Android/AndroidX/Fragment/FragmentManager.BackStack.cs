// Stand-in for AndroidX.Fragment's FragmentManager (continued), Android.App.PopBackStackFlags,
// and FragmentTransaction.SetTransition: popping the back stack down to a
// named entry (with Inclusive, that entry too; a name not on the stack pops nothing).
namespace AndroidX.Fragment.App
{
    public abstract partial class FragmentManager
    {
        public const int PopBackStackInclusive = 1;

        public void PopBackStack(string? name, int flags)
        {
            int index = name == null ? backStack.Count - 1 : backStack.FindLastIndex(t => t.Name == name);
            if (index < 0) return;
            int keep = (flags & PopBackStackInclusive) != 0 ? index : index + 1;
            while (backStack.Count > keep) PopBackStackImmediate();
        }
    }

    public partial class FragmentTransaction
    {
        public const int TransitFragmentOpen = 4097;

        /// <summary>Animations end at once, so the transition is only accepted.</summary>
        public FragmentTransaction SetTransition(int transit) => this;
    }
}

namespace Android.App
{
    [Flags]
    public enum PopBackStackFlags { None = 0, Inclusive = 1 }
}
