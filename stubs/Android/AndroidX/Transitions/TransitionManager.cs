// Stand-in for Mono.Android's Android.Transitions.TransitionManager and AndroidX.Transitions'
// TransitionManager: animations end at once here, so a delayed transition changes nothing.
namespace Android.Transitions
{
    public static class TransitionManager
    {
        public static void BeginDelayedTransition(Android.Views.ViewGroup? sceneRoot) { }
    }
}

namespace AndroidX.Transitions
{
    public static class TransitionManager
    {
        public static void BeginDelayedTransition(Android.Views.ViewGroup? sceneRoot) { }
    }
}
