// Stand-in for Mono.Android's Android.Animation.LayoutTransition: which layout changes a group
// animates (animations end at once here, so it only records them).
using Android.Runtime;

namespace Android.Animation
{
    public enum LayoutTransitionType { ChangeAppearing = 0, ChangeDisappearing = 1, Appearing = 2, Disappearing = 3, Changing = 4 }

    [Register("android/animation/LayoutTransition", DoNotGenerateAcw = true)]
    public class LayoutTransition : Java.Lang.Object
    {
        readonly HashSet<LayoutTransitionType> enabled = new()
        {
            LayoutTransitionType.ChangeAppearing, LayoutTransitionType.ChangeDisappearing,
            LayoutTransitionType.Appearing, LayoutTransitionType.Disappearing
        };

        public void EnableTransitionType(LayoutTransitionType transitionType) => enabled.Add(transitionType);
        public void DisableTransitionType(LayoutTransitionType transitionType) => enabled.Remove(transitionType);
        public bool IsTransitionTypeEnabled(LayoutTransitionType transitionType) => enabled.Contains(transitionType);
    }
}
