// Stand-in for Mono.Android's Android.Views.View (continued): the state a view keeps (visibility,
// enabled, selected, tag, bounds, background, layout params), its click / layout / scroll events,
// FindViewById, animation (ends at once) and the layout attributes it reads when inflated.
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public partial class View
    {
        ViewTreeObserver? treeObserver;

        ViewStates visibility = ViewStates.Visible;

        /// <summary>A change tells the parent's layout transition (if it has one): the view appears or
        /// disappears and, when it comes from or goes to Gone, its visible siblings move
        /// (ChangeAppearing / ChangeDisappearing), told in the order of the default timings: the
        /// siblings' moves end before an appearing view's animation and after a disappearing one's.</summary>
        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                var was = visibility;
                visibility = value;
                if (Parent is ViewGroup group && group.LayoutTransition is { } transition) {
                    var shown = value == ViewStates.Visible;
                    void Siblings(Android.Animation.LayoutTransitionType type)
                    {
                        if (was != ViewStates.Gone && value != ViewStates.Gone) return;
                        for (int i = 0; i < group.ChildCount; i++)
                            if (group.GetChildAt(i) is { } sibling && sibling != this && sibling.Visibility == ViewStates.Visible)
                                transition.Changed(group, sibling, type);
                    }
                    if (shown) Siblings(Android.Animation.LayoutTransitionType.ChangeAppearing);
                    if (shown || was == ViewStates.Visible)
                        transition.Changed(group, this, shown ? Android.Animation.LayoutTransitionType.Appearing : Android.Animation.LayoutTransitionType.Disappearing);
                    if (!shown) Siblings(Android.Animation.LayoutTransitionType.ChangeDisappearing);
                }
            }
        }
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public Java.Lang.Object? Tag { get; set; }
        public ViewGroup.LayoutParams? LayoutParameters { get; set; }
        public int BackgroundResourceId { get; private set; }
        public TouchDelegate? TouchDelegate { get; set; }
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Alpha { get; set; } = 1f;

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;

        /// <summary>Shown on screen: visible itself and every parent visible.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent is not View p || p.IsShown);

        public event EventHandler? Click;
        public event EventHandler<LayoutChangeEventArgs>? LayoutChange;
        public event EventHandler<ScrollChangeEventArgs>? ScrollChange;

        /// <summary>Runs the click listeners, as a tap does; false when none is set.</summary>
        public virtual bool PerformClick()
        {
            if (Click == null) return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Only the id is stored and the drawable is loaded on the next Background read, whereas
        /// Android loads it at once.
        /// </summary>
        public void SetBackgroundResource(int resid) => BackgroundResourceId = resid;

        /// <summary>Places the view; its layout listeners and its window's global layout listeners are told.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            int ol = Left, ot = Top, or = Right, ob = Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            Height = b - t;
            OnLayout(ol != l || ot != t || or != r || ob != b, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b, ol, ot, or, ob));
            // Each Layout call dispatches the window's global layout here; Android does so once
            // per layout pass.
            ViewTreeObserver.DispatchOnGlobalLayout();
        }

        public virtual void ScrollBy(int x, int y) => ScrollTo(ScrollX + x, ScrollY + y);

        public virtual void ScrollTo(int x, int y)
        {
            int ox = ScrollX, oy = ScrollY;
            ScrollX = x; ScrollY = y;
            if (ox != x || oy != y) {
                OnScrollChanged(x, y, ox, oy);
                ScrollChange?.Invoke(this, new ScrollChangeEventArgs(x, y, ox, oy));
            }
        }

        /// <summary>
        /// Setting ScrollX directly fires no scroll callback or event; Android's setScrollX goes
        /// through scrollTo.
        /// </summary>
        public int ScrollX { get; set; }

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }

        /// <summary>The window's frame: the bounds of the topmost view.</summary>
        public void GetWindowVisibleDisplayFrame(Rect outRect)
        {
            // Android's frame leaves out system bars and the keyboard and is in screen
            // coordinates; here it is the root's whole bounds from 0,0.
            var root = RootView;
            outRect.Set(0, 0, root.Width, root.Height);
        }

        public void GetHitRect(Rect outRect) =>
            outRect.Set(Left + (int)TranslationX, Top + (int)TranslationY, Right + (int)TranslationX, Bottom + (int)TranslationY);

        public View RootView
        {
            get
            {
                var v = this;
                while (v.Parent is View p) v = p;
                return v;
            }
        }

        /// <summary>One observer per window (the topmost view's).</summary>
        public ViewTreeObserver ViewTreeObserver => RootView == this ? treeObserver ??= new ViewTreeObserver() : RootView.ViewTreeObserver;

        /// <summary>
        /// Each call makes a new animator; Android returns the same one for a view.
        /// </summary>
        public ViewPropertyAnimator Animate() => new(this);

        public View? FindViewById(int id) => id == -1 ? null : FindViewTraversal(id);

        public T? FindViewById<T>(int id) where T : View => FindViewById(id) as T;

        internal virtual View? FindViewTraversal(int id) => Id == id ? this : null;

        internal virtual View? FindViewTraversal(Func<View, bool> match) => match(this) ? this : null;

        /// <summary>Inflates a layout resource; with a root the views are added to it and the root is returned.</summary>
        public static View Inflate(Context context, int resource, ViewGroup? root) =>
            LayoutInflater.From(context).Inflate(resource, root);

        /// <summary>Reads the android: attributes every view has (id, visibility, enabled, tag; a group's animateLayoutChanges).</summary>
        internal void ApplyAttributes(IAttributeSet? attrs)
        {
            LayoutAttributes = attrs as XmlAttributeSet;
            if (attrs is not XmlAttributeSet a) return;
            if (a.Android("id") is { } id) Id = XmlAttributeSet.ResourceId(id);
            switch (a.Android("visibility")) {
                case "gone": Visibility = ViewStates.Gone; break;
                case "invisible": Visibility = ViewStates.Invisible; break;
            }
            if (a.Android("enabled") is { } enabled) Enabled = enabled == "true";
            if (a.Android("tag") is { } tag) Tag = new Java.Lang.String(a.Text(tag));
            // Only @ references are read, so a literal colour such as #fff is ignored; Android
            // accepts colour values too.
            if (a.Android("background") is { } bg && bg.StartsWith("@")) BackgroundResourceId = XmlAttributeSet.ResourceId(bg);
            if (this is ViewGroup g && a.Android("animateLayoutChanges") == "true") g.LayoutTransition = new Android.Animation.LayoutTransition();
        }

        public sealed class LayoutChangeEventArgs : EventArgs
        {
            public LayoutChangeEventArgs(int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
            {
                Left = left; Top = top; Right = right; Bottom = bottom;
                OldLeft = oldLeft; OldTop = oldTop; OldRight = oldRight; OldBottom = oldBottom;
            }
            public int Left { get; } public int Top { get; } public int Right { get; } public int Bottom { get; }
            public int OldLeft { get; } public int OldTop { get; } public int OldRight { get; } public int OldBottom { get; }
        }

        public sealed class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                ScrollX = scrollX; ScrollY = scrollY; OldScrollX = oldScrollX; OldScrollY = oldScrollY;
            }
            public int ScrollX { get; } public int ScrollY { get; } public int OldScrollX { get; } public int OldScrollY { get; }
        }
    }

    public abstract partial class ViewGroup
    {
        public Android.Animation.LayoutTransition? LayoutTransition { get; set; }

        public virtual void AddView(View child, int index)
        {
            AddView(child);
            // An index beyond the child count appends the child here; Android throws
            // IndexOutOfBoundsException.
            if (index >= 0 && index < ChildCount - 1) {
                children.Remove(child);
                children.Insert(index, child);
            }
        }

        public virtual void AddView(View child, LayoutParams? @params)
        {
            if (@params != null) child.LayoutParameters = @params;
            AddView(child);
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children.ToList()) RemoveView(child);
        }

        internal override View? FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var child in children)
                if (child.FindViewTraversal(id) is { } found) return found;
            return null;
        }

        internal override View? FindViewTraversal(Func<View, bool> match)
        {
            if (match(this)) return this;
            foreach (var child in children)
                if (child.FindViewTraversal(match) is { } found) return found;
            return null;
        }
    }
}
