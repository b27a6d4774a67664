// Stand-in for Mono.Android's Android.Views.ViewPropertyAnimator: animations end at once, so
// Start sets the target values on the view.
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/ViewPropertyAnimator", DoNotGenerateAcw = true)]
    public sealed class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action<View>> targets = new();

        internal ViewPropertyAnimator(View view) { this.view = view; }

        public ViewPropertyAnimator TranslationY(float value) { targets.Add(v => v.TranslationY = value); return this; }
        public ViewPropertyAnimator TranslationX(float value) { targets.Add(v => v.TranslationX = value); return this; }
        public ViewPropertyAnimator Alpha(float value) { targets.Add(v => v.Alpha = value); return this; }
        /// <summary>
        /// Ignores the duration, even a negative one, which Android rejects with
        /// IllegalArgumentException.
        /// </summary>
        public ViewPropertyAnimator SetDuration(long duration) => this;

        public void Start()
        {
            foreach (var t in targets) t(view);
            targets.Clear();
        }
    }
}
