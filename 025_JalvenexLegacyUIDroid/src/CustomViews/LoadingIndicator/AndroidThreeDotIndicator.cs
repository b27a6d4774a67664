/*
 * Shows three dots that grow from nothing to a set size and shrink back, one after another. The
 * loop keeps running while the view is attached, visible and not fully transparent. Each dot's
 * width and height are animated through a SizeProxy wrapper, because ObjectAnimator sets Java
 * properties by name and a view's layout size is not such a property. The constructors convert the
 * requested size to pixels, inflate the dot layout and build the six animators once. Each pass of
 * the loop wraps those animators in a fresh AnimatorSet, whose end handler starts the next pass.
 * Attaching the view or making it visible starts the loop, and detaching or hiding it removes the
 * end handler, so the current pass is the last.
 */
using System;
using global::Android.Animation;
using global::Android.App;
using global::Android.Content;
using global::Android.Util;
using global::Android.Views;
using global::Android.Views.Animations;
using global::Android.Widget;
using global::Jalvenex.Core.Droid.Utils;
using global::Jalvenex.Core.Utils.ColorUtility;
using Java.Interop;
using Java.Lang;
using static Android.Resource;

namespace Jalvenex.LegacyUI.Droid.CustomViews.LoadingIndicator
{
    /// <summary>
    /// Abstract, so it is used through subclasses such as the auto-removing fade indicator.
    /// </summary>
    public abstract class AndroidThreeDotIndicator : RelativeLayout
    {
        #region Fields

        /// <summary>
        /// Each dot takes 800 ms to grow and shrink, and the delays of 0, 160 and 320 ms stagger
        /// the three dots into a wave.
        /// </summary>
        private static readonly int DURATION = 800;
        private static readonly int BOUNCE1_DELAY = 0;
        private static readonly int BOUNCE2_DELAY = 160;
        private static readonly int BOUNCE3_DELAY = 320;

        /// <summary>
        /// Rebuilt on every pass of the loop and set to null by CleanUp, while the six animators
        /// below are reused.
        /// </summary>
        private AnimatorSet animatorSet;
        private ObjectAnimator width1anim;
        private ObjectAnimator height1anim;
        private ObjectAnimator width2anim;
        private ObjectAnimator height2anim;
        private ObjectAnimator width3anim;
        private ObjectAnimator height3anim;
        private EventHandler animationEndHandler;
        /// <summary>
        /// Dot size in pixels, used both for the container boxes and for the peak of each
        /// animation.
        /// </summary>
        private int indicatorSize;
        private FrameLayout frameLayout1;
        private FrameLayout frameLayout2;
        private FrameLayout frameLayout3;
        private SizeProxy width1Proxy;
        private SizeProxy height1Proxy;
        private SizeProxy width2Proxy;
        private SizeProxy height2Proxy;
        private SizeProxy width3Proxy;
        private SizeProxy height3Proxy;
        private View view1;
        private View view2;
        private View view3;

        #endregion

        #region Creation

        /// <summary>
        /// Passing 0 makes Init fall back to the ACSLoadingIndicatorSize dimension.
        /// </summary>
        public AndroidThreeDotIndicator(Context context) : this(context, 0)
        {
        }

        public AndroidThreeDotIndicator(Context context, int indicatorDpSize) : base(context)
        {
            // For example, 12 dp at density 3.0 gives 36 px.
            var indicatorPixelSize = (int)(Resources.DisplayMetrics.Density * indicatorDpSize);
            Init(indicatorPixelSize);
        }

        public AndroidThreeDotIndicator(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public AndroidThreeDotIndicator(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitializeWithAttributes(context, attrs, defStyleAttr);
        }

        private void InitializeWithAttributes(Context context, IAttributeSet attrs, int defStyleAttr)
        {
            // Reads the indicatorSize attribute from the XML or the style, and falls back to the
            // ACSLoadingIndicatorSize dimension when the attribute is absent.
            var sizeWithAttributes = (int)context.Theme
                                        .ObtainStyledAttributes(attrs, Resource.Styleable.LoadingIndicator, defStyleAttr, 0)
                                        .GetDimension(Resource.Styleable.LoadingIndicator_indicatorSize, Resources.GetDimension(Resource.Dimension.ACSLoadingIndicatorSize));
            Init(sizeWithAttributes);
        }

        void Init(int indSize)
        {

            // Replaces any existing layout params, so the indicator fills its parent in both
            // directions.
            LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            SetGravity(GravityFlags.Center); // To preven text view from displaying on left bottom corner of the screen
            SetBackgroundColor(ColorUtility.GetColorFromHex("FFFFFF").ToAndroid());

            LayoutInflater.From(Context).Inflate(Resource.Layout.view_loadingindicator, this, true);

            view1 = FindViewById(Resource.Id.view_loadingindicator1);
            view2 = FindViewById(Resource.Id.view_loadingindicator2);
            view3 = FindViewById(Resource.Id.view_loadingindicator3);

            frameLayout1 = FindViewById<FrameLayout>(Resource.Id.fl_indicatorcontainer1);
            frameLayout2 = FindViewById<FrameLayout>(Resource.Id.fl_indicatorcontainer2);
            frameLayout3 = FindViewById<FrameLayout>(Resource.Id.fl_indicatorcontainer3);

            SetMinimumHeight((int)(Resources.DisplayMetrics.Density * 100));

            // A size of zero or less, such as the 0 passed by the one-argument constructor,
            // selects the default dimension.
            indicatorSize = indSize > 0 ? indSize : (int)Resources.GetDimension(Resource.Dimension.ACSLoadingIndicatorSize);

            InitializeAnimators();
        }

        private void InitializeAnimators()
        {
            // Each container is fixed at the peak dot size, and only the inner view is animated.
            frameLayout1.LayoutParameters.Height = indicatorSize;
            frameLayout1.LayoutParameters.Width = indicatorSize;
            frameLayout2.LayoutParameters.Height = indicatorSize;
            frameLayout2.LayoutParameters.Width = indicatorSize;
            frameLayout3.LayoutParameters.Height = indicatorSize;
            frameLayout3.LayoutParameters.Width = indicatorSize;

            width1Proxy = new SizeProxy(view1, SizeProxy.ProxyType.Width);
            height1Proxy = new SizeProxy(view1, SizeProxy.ProxyType.Height);
            width2Proxy = new SizeProxy(view2, SizeProxy.ProxyType.Width);
            height2Proxy = new SizeProxy(view2, SizeProxy.ProxyType.Height);
            width3Proxy = new SizeProxy(view3, SizeProxy.ProxyType.Width);
            height3Proxy = new SizeProxy(view3, SizeProxy.ProxyType.Height);

            // The keyframes 0, size, 0 make each dot grow and then shrink back within one run; the
            // property name "value" is resolved to the proxy's exported getValue and setValue.
            width1anim = ObjectAnimator.OfInt(width1Proxy, "value", 0, indicatorSize, 0);
            height1anim = ObjectAnimator.OfInt(height1Proxy, "value", 0, indicatorSize, 0);
            width2anim = ObjectAnimator.OfInt(width2Proxy, "value", 0, indicatorSize, 0);
            height2anim = ObjectAnimator.OfInt(height2Proxy, "value", 0, indicatorSize, 0);
            width3anim = ObjectAnimator.OfInt(width3Proxy, "value", 0, indicatorSize, 0);
            height3anim = ObjectAnimator.OfInt(height3Proxy, "value", 0, indicatorSize, 0);

            // A factor of 0.5 gives a milder slowdown toward the end of each run than the default
            // factor of 1.
            var bounceInterpolator = new DecelerateInterpolator(0.5f);
            width1anim.SetDuration(DURATION);
            width1anim.StartDelay = BOUNCE1_DELAY;
            width1anim.SetInterpolator(bounceInterpolator);
            height1anim.SetDuration(DURATION);
            height1anim.StartDelay = BOUNCE1_DELAY;
            height1anim.SetInterpolator(bounceInterpolator);

            width2anim.SetDuration(DURATION);
            width2anim.StartDelay = BOUNCE2_DELAY;
            width2anim.SetInterpolator(bounceInterpolator);
            height2anim.SetDuration(DURATION);
            height2anim.StartDelay = BOUNCE2_DELAY;
            height2anim.SetInterpolator(bounceInterpolator);

            width3anim.SetDuration(DURATION);
            width3anim.StartDelay = BOUNCE3_DELAY;
            width3anim.SetInterpolator(bounceInterpolator);
            height3anim.SetDuration(DURATION);
            height3anim.StartDelay = BOUNCE3_DELAY;
            height3anim.SetInterpolator(bounceInterpolator);

        }

        #endregion

        #region Implementation

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            // Each attach starts a new pass of the loop.
            RestartAnimationLoop();
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();

            // Detaching drops the end handler, so a pass that ends later does not restart the
            // loop.
            CleanUp();
        }

        /// <summary>
        /// One pass lasts about 600 + 320 + 800 = 1720 ms: the set's own delay, plus the last dot's
        /// delay, plus one bounce.
        /// </summary>
        public void RestartAnimationLoop()
        {
            // Run the loop again when we finish
            animationEndHandler = (sender, e) =>
            {
                // The end handler first unhooks itself and clears the set, so it fires once per
                // pass before a new set is built.
                CleanUp();

                if (ShouldRestartAnimation())
                {
                    RestartAnimationLoop();
                }
            };

            animatorSet = new AnimatorSet();
            animatorSet.PlayTogether(
                        width1anim, width2anim, width3anim,
                        height1anim, height2anim, height3anim);

            // Give time for circles to come together
            animatorSet.StartDelay = 600;
            animatorSet.AnimationEnd += animationEndHandler;
            animatorSet.Start();
        }

        /// <summary>
        /// A fully faded indicator, with Alpha at 0, stops looping, which is how a subclass that
        /// has faded out halts the animation.
        /// </summary>
        bool ShouldRestartAnimation()
        {
            return IsAttachedToWindow
                    && Visibility == ViewStates.Visible
                    && Alpha > float.Epsilon;
        }

        /// <summary>
        /// Only detaches the handler and drops the references; a set that is still running is not
        /// cancelled and finishes its pass.
        /// </summary>
        void CleanUp()
        {
            RemoveAnimationEndHandler();

            animatorSet = null;
            animationEndHandler = null;

        }

        void RemoveAnimationEndHandler()
        {
            // There is nothing to unhook when no pass has been started or when CleanUp has already
            // run.
            if (animatorSet == null || animationEndHandler == null)
            {
                return;
            }
            animatorSet.AnimationEnd -= animationEndHandler;
        }

        /// <summary>
        /// Any state other than Visible stops the loop after the current pass, while setting
        /// Visible starts a new pass right away.
        /// </summary>
        public override ViewStates Visibility
        {
            get { return base.Visibility; }
            set
            {
                base.Visibility = value;
                if (value != ViewStates.Visible)
                {
                    RemoveAnimationEndHandler();
                    return;
                }

                RestartAnimationLoop();
            }
        }

        #endregion

        #region SizeProxy

        /// <summary>
        /// Derives from Java.Lang.Object, so ObjectAnimator can call its methods across the Java
        /// bridge.
        /// </summary>
        class SizeProxy : Java.Lang.Object
        {
            public enum ProxyType
            {
                Width,
                Height
            }

            ProxyType proxyType;
            View view;

            public SizeProxy(View view, ProxyType proxyType)
            {
                this.view = view;
                this.proxyType = proxyType;
            }

            /// <summary>
            /// Export exposes the method to Java under this name, so the animator's property lookup
            /// for "value" finds it.
            /// </summary>
            [Export]
            public int getValue()
            {
                ViewGroup.LayoutParams layoutParams = view.LayoutParameters;
                switch (proxyType)
                {
                    case ProxyType.Width:
                        return layoutParams.Width;
                    case ProxyType.Height:
                        return layoutParams.Height;
                    default:
                        throw new System.ArgumentException("ProxyType should be either Width or Height");
                }
            }

            [Export]
            public void setValue(int value)
            {
                // Makes the dot visible on the first animated frame, whatever visibility it had
                // before.
                view.Visibility = ViewStates.Visible;
                ViewGroup.LayoutParams layoutParams = view.LayoutParameters;
                switch (proxyType)
                {
                    case ProxyType.Width:
                        layoutParams.Width = value;
                        break;
                    case ProxyType.Height:
                        layoutParams.Height = value;
                        break;
                }
                // Reassigning the same params object makes the view request a new layout, which
                // applies the changed size.
                view.LayoutParameters = layoutParams;
            }
        }

        #endregion
    }
}
