// Stand-in for Mono.Android's Android.Views.View (continued): background drawable, clickable,
// content description, rotation, Post, and the drawable-state calls (nothing is drawn here, so
// those only return).
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View
    {
        Drawable? background;

        /// <summary>The background drawable: the one set, or the one loaded from the background resource.</summary>
        public Drawable? Background
        {
            get
            {
                if (background?.ResourceId != BackgroundResourceId || (background == null && BackgroundResourceId != 0))
                    background = Drawable.FromResource(BackgroundResourceId);
                return background;
            }
            set
            {
                background = value;
                BackgroundResourceId = value?.ResourceId ?? 0;
            }
        }

        public bool Clickable { get; set; }
        public string? ContentDescription { get; set; }
        public float Rotation { get; set; }

        public void RefreshDrawableState() { }

        public virtual void JumpDrawablesToCurrentState() { }
    }
}
