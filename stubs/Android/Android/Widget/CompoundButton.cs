// Stand-in for Mono.Android's Android.Widget.CompoundButton: a two-state button keeping Checked
// (android:checked from the layout); a change tells the CheckedChange listeners, a click toggles.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context? context) : base(context) { }
        protected CompoundButton(Context? context, IAttributeSet? attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet a) isChecked = a.Android("checked") == "true";
        }

        public event EventHandler<CheckedChangeEventArgs>? CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public void SetChecked(bool value) => Checked = value;

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles the button, then runs the click listeners.</summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }

        public sealed class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }
}
