// Stand-in for Mono.Android's Android.Animation Animator, ValueAnimator, ObjectAnimator and
// AnimatorSet, and Android.Views.Animations' interpolators: an animator started on the main thread
// sets its first value at once and its last one when its start delay and duration have passed
// (a delayed message of the main looper), telling its update and end listeners; frames between
// are not drawn. Cancel stops it where it is; Reverse runs it back from the value it has.
using System.Reflection;
using Android.Host;
using Android.Runtime;
using Java.Interop;

namespace Android.Animation
{
    [Register("android/animation/TimeInterpolator", "", "Android.Animation.ITimeInterpolatorInvoker")]
    public interface ITimeInterpolator : IJavaObject
    {
        float GetInterpolation(float input);
    }

    [Register("android/animation/Animator", DoNotGenerateAcw = true)]
    public abstract class Animator : Java.Lang.Object
    {
        int run;

        public long StartDelay { get; set; }
        public virtual long Duration { get; private set; } = 300;
        public ITimeInterpolator? Interpolator { get; private set; }
        public bool IsRunning { get; private set; }

        public event EventHandler? AnimationEnd;

        public virtual Animator SetDuration(long duration) { Duration = duration; return this; }
        public void SetInterpolator(ITimeInterpolator? value) => Interpolator = value;

        /// <summary>Runs the animation: the first frame now, the last after the delay and duration.</summary>
        public virtual void Start()
        {
            var me = ++run;
            IsRunning = true;
            OnFraction(0f);
            MainThread.PostDelayed(() => {
                if (me != run) return;
                OnFraction(1f);
                IsRunning = false;
                AnimationEnd?.Invoke(this, EventArgs.Empty);
            }, StartDelay + Duration);
        }

        /// <summary>Stops a running animation where it is; its end listeners are told.</summary>
        public virtual void Cancel()
        {
            if (!IsRunning) return;
            run++;
            IsRunning = false;
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        private protected abstract void OnFraction(float fraction);
    }

    [Register("android/animation/ValueAnimator", DoNotGenerateAcw = true)]
    public class ValueAnimator : Animator
    {
        float[] floats = Array.Empty<float>();
        int[]? ints;

        public static ValueAnimator OfFloat(params float[] values) { var a = new ValueAnimator(); a.SetFloatValues(values); return a; }
        public static ValueAnimator OfInt(params int[] values) { var a = new ValueAnimator(); a.SetIntValues(values); return a; }

        public void SetFloatValues(params float[] values) { floats = values; ints = null; }
        public void SetIntValues(params int[] values) { ints = values; floats = values.Select(v => (float)v).ToArray(); }

        /// <summary>The value of the frame last set (boxed as Java does).</summary>
        public Java.Lang.Object? AnimatedValue { get; private set; }

        public event EventHandler<AnimatorUpdateEventArgs>? Update;

        /// <summary>Runs back from the current value to the first one.</summary>
        public void Reverse()
        {
            var current = AnimatedValue is Java.Lang.Float f ? f.FloatValue() : floats.FirstOrDefault();
            floats = new[] { current }.Concat(floats.Reverse().Skip(1)).ToArray();
            if (ints != null) ints = floats.Select(v => (int)v).ToArray();
            Start();
        }

        private protected override void OnFraction(float fraction)
        {
            if (floats.Length == 0) return;
            var index = fraction >= 1f ? floats.Length - 1 : 0;
            AnimatedValue = ints != null ? new Java.Lang.Integer(ints[index]) : new Java.Lang.Float(floats[index]);
            OnValue(AnimatedValue);
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        private protected virtual void OnValue(Java.Lang.Object value) { }

        public sealed class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) { Animation = animation; }
            public ValueAnimator Animation { get; }
        }
    }

    /// <summary>Sets a property of its target through the target's setter ("value" -> setValue).</summary>
    [Register("android/animation/ObjectAnimator", DoNotGenerateAcw = true)]
    public sealed class ObjectAnimator : ValueAnimator
    {
        readonly Java.Lang.Object target;
        readonly MethodInfo setter;

        ObjectAnimator(Java.Lang.Object target, string propertyName, Type valueType)
        {
            this.target = target;
            var name = "set" + char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            setter = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == name
                    && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == valueType)
                ?? throw new MissingMethodException(target.GetType().FullName, name);
        }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
        {
            var a = new ObjectAnimator(target, propertyName, typeof(int));
            a.SetIntValues(values);
            return a;
        }

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            var a = new ObjectAnimator(target, propertyName, typeof(float));
            a.SetFloatValues(values);
            return a;
        }

        private protected override void OnValue(Java.Lang.Object value) =>
            setter.Invoke(target, new object[] { value is Java.Lang.Integer i ? (object)i.IntValue() : ((Java.Lang.Float)value).FloatValue() });
    }

    /// <summary>Runs its animators together after its own start delay; ends when the last ends.</summary>
    [Register("android/animation/AnimatorSet", DoNotGenerateAcw = true)]
    public sealed class AnimatorSet : Animator
    {
        readonly List<Animator> together = new();

        public void PlayTogether(params Animator[] items) => together.AddRange(items);

        public override long Duration => together.Count == 0 ? 0 : together.Max(a => a.StartDelay + a.Duration);

        public override void Start()
        {
            foreach (var a in together) {
                var own = a.StartDelay;
                a.StartDelay = own + StartDelay;
                a.Start();
                a.StartDelay = own;
            }
            base.Start();
        }

        private protected override void OnFraction(float fraction) { }
    }
}

namespace Android.Views.Animations
{
    [Register("android/view/animation/DecelerateInterpolator", DoNotGenerateAcw = true)]
    public class DecelerateInterpolator : Java.Lang.Object, Android.Animation.ITimeInterpolator
    {
        readonly float factor;
        public DecelerateInterpolator(float factor) { this.factor = factor; }
        public float GetInterpolation(float input) =>
            factor == 1f ? 1f - (1f - input) * (1f - input) : (float)(1 - Math.Pow(1 - input, 2 * factor));
    }
}
