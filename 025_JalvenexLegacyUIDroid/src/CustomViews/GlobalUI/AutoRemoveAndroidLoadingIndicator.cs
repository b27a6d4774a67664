/*
 * Extends the three-dot indicator with an alpha fade in and out, driven by a single ValueAnimator.
 * The view removes itself from its parent once it has fully faded out or has been hidden without
 * animation. It starts transparent, swallows every touch while attached, and cancels the fade when
 * it leaves the window.
 */
using System;
using global::Android.Animation;
using global::Android.Content;
using global::Android.Util;
using global::Android.Views;
using global::Jalvenex.Core.Droid.Utils;
using global::Jalvenex.Core.Utils.ColorUtility;
using global::Jalvenex.LegacyUI.Droid.CustomViews.LoadingIndicator;
using static Android.Views.View;

namespace Jalvenex.LegacyUI.Droid.CustomViews.GlobalUI
{
    public class AutoRemoveAndroidLoadingIndicator : AndroidThreeDotIndicator
    {
        private const int loadingIndicatorMinHeightDp = 100;
        public ValueAnimator fadeAnimator;
        /// <summary>
        /// Holds the direction of the running fade, so a new request can tell whether it should
        /// reverse it.
        /// </summary>
        private bool fadingIn;
        private const int animationLength = 500;

        public AutoRemoveAndroidLoadingIndicator(Context context) : base(context)
        {
            Initialize();
        }

        public AutoRemoveAndroidLoadingIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AutoRemoveAndroidLoadingIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public AutoRemoveAndroidLoadingIndicator(Context context, int indicatorDpSize) : base(context, indicatorDpSize)
        {
            Initialize();
        }

        /// <summary>
        /// Returning true consumes every touch, so views underneath this indicator receive none
        /// while it is shown.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            //Everything below stays intentionally 
            return true;
        }

        protected void Initialize()
        {
            Alpha = 0;

            fadeAnimator = ValueAnimator.OfFloat(0, 1);
            fadeAnimator.SetDuration(animationLength);

            fadeAnimator.Update += (sender, e) => Alpha = (float)e.Animation.AnimatedValue;
            fadeAnimator.AnimationEnd += (sender, e) =>
            {
                // An animated value near zero means the fade ended transparent, whether it ran
                // from 1 to 0 or was a 0 to 1 fade that got reversed.
                if (Math.Abs((float)fadeAnimator.AnimatedValue) < float.Epsilon && Parent != null)
                {
                    // We've finished fading out, remove ourselves from our parent
                    (Parent as ViewGroup).RemoveView(this);
                }
            };

            // At density 2.0, the 100 dp minimum becomes 200 px.
            SetMinimumHeight((int)(Resources.DisplayMetrics.Density * loadingIndicatorMinHeightDp));
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            fadeAnimator.Cancel();
        }

        public void ShowView(bool showing, bool animated)
        {
            if (animated)
            {
                // A request in the same direction as the running fade is ignored; a request in the
                // opposite direction reverses the fade from its current alpha instead of jumping.
                if (fadeAnimator.IsRunning)
                {
                    // We are already running but now the animation is inverted
                    if (fadingIn != showing)
                    {
                        fadeAnimator.Reverse();
                        fadingIn = showing;
                    }
                    return;
                }

                if (!showing)
                {
                    fadeAnimator.SetFloatValues(1, 0);
                }
                else
                {
                    fadeAnimator.SetFloatValues(0, 1);
                }

                fadingIn = showing;
                fadeAnimator.Start();
            }
            else
            {
                // Remove any existing animations
                fadeAnimator.Cancel();

                // Without animation, the alpha jumps straight to its end value, and a hidden
                // indicator leaves its parent at once.
                Alpha = showing ? 1 : 0;
                if (!showing && Parent != null)
                {
                    (Parent as ViewGroup).RemoveView(this);
                }
            }
        }

    }
}
