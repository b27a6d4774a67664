/*
 * Fades a three-dot loading indicator in and out with one reusable ValueAnimator. The animator
 * drives Alpha on each frame and makes the view visible as soon as it runs. When a fade ends at
 * zero, the view is set to Gone so it stops taking space. ShowView picks the fade direction or,
 * without animation, sets the final state at once.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using PlatformSDK.Droid.CustomViews;
using static Android.Animation.ValueAnimator;

namespace Jalvenex.LegacyUI.Droid.CustomViews.LoadingIndicator
{
    public class AndroidLoadingIndicator : AndroidThreeDotIndicator, PlatformSDK.Droid.CustomViews.LoadingIndicator
    {
        public ValueAnimator fadeAnimator;

        private const int ANIMATION_DURATION = 500;

        public AndroidLoadingIndicator(Context context) : base(context)
        {
            Initialize();
        }

        public AndroidLoadingIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AndroidLoadingIndicator(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        /// <summary>
        /// Stops the fade so its update handler no longer touches a view that has left the window.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            fadeAnimator.Cancel();
            base.OnDetachedFromWindow();
        }

        [ExcludeFromCodeCoverage(Justification = "Android specific")]
        protected void Initialize()
        {
            // Starts invisible; the first fade-in raises it from 0.
            Alpha = 0f;

            fadeAnimator = ValueAnimator.OfFloat(0, 1);
            fadeAnimator.SetDuration(ANIMATION_DURATION);
            fadeAnimator.Update += (sender, e) =>
            {
                if (Visibility != ViewStates.Visible)
                {
                    Visibility = ViewStates.Visible;
                }
                Alpha = (float)e.Animation.AnimatedValue;
            };
            fadeAnimator.AnimationEnd += (sender, e) =>
            {
                // Only a finished fade-out ends at 0, so only that case hides the view; a fade-in
                // ends at 1 and leaves it visible.
                if (Math.Abs((float)fadeAnimator.AnimatedValue) < float.Epsilon)
                {
                    Visibility = ViewStates.Gone;
                }
            };
        }

        public void ShowView(bool loading, bool animated = true, Int32 animLength = ANIMATION_DURATION)
        {
            // The duration is set on every call, so a custom animLength lasts only until the next
            // call that uses the default.
            fadeAnimator.SetDuration(animLength);
            if (animated)
            {
                if (!loading)
                {
                    fadeAnimator.SetFloatValues(1, 0);
                }
                else
                {
                    Visibility = ViewStates.Visible;
                    fadeAnimator.SetFloatValues(0, 1);
                }
                
                fadeAnimator.Start();
            }
            else
            {
                fadeAnimator.Cancel();
                // Alpha is reset to 1 after Cancel because a stopped fade could have left the view
                // partly transparent.
                Alpha = 1;
                Visibility = loading ? ViewStates.Visible : ViewStates.Gone;
            }
        }
    }
}
