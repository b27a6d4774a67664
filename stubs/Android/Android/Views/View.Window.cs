// Stand-in for Mono.Android's View window attachment and touch handling: an activity's window
// (its decor view) is attached from the start; a view added under an attached parent is attached
// (OnAttachedToWindow, children first told after their parent) and detached when taken out
// (OnDetachedFromWindow). OnTouchEvent is the view's own touch handler (no touches are sent here
// but what a caller hands in).
namespace Android.Views
{
    public partial class View
    {
        public bool IsAttachedToWindow { get; private set; }

        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        internal virtual void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached) return;
            IsAttachedToWindow = attached;
            if (attached) OnAttachedToWindow(); else OnDetachedFromWindow();
        }
    }

    public abstract partial class ViewGroup
    {
        internal override void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached) return;
            base.DispatchAttached(attached);
            foreach (var child in children.ToList()) child.DispatchAttached(attached);
        }
    }
}
