// Stand-in for Mono.Android's Android.Animation.LayoutTransition: which layout changes a group
// animates; animations end at once here, so a child shown or hidden in the group tells the
// EndTransition listeners straight away (the view and the kind of change), in the order the
// default timings end them.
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
        public bool IsTransitionTypeEnabled(LayoutTransitionType transitionType) => enabled.Contains(transitionType);

        public event EventHandler<EndTransitionEventArgs>? EndTransition;

        internal void Changed(Android.Views.ViewGroup container, Android.Views.View view, LayoutTransitionType type)
        {
            if (IsTransitionTypeEnabled(type)) EndTransition?.Invoke(this, new EndTransitionEventArgs(this, container, view, type));
        }

        public sealed class EndTransitionEventArgs : EventArgs
        {
            public EndTransitionEventArgs(LayoutTransition transition, Android.Views.ViewGroup container, Android.Views.View view, LayoutTransitionType transitionType)
            {
                Transition = transition; Container = container; View = view; TransitionType = transitionType;
            }
            public LayoutTransition Transition { get; }
            public Android.Views.ViewGroup Container { get; }
            public Android.Views.View View { get; }
            public LayoutTransitionType TransitionType { get; }
        }
    }
}
