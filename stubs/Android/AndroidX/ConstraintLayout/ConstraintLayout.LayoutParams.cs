// Stand-in for AndroidX.ConstraintLayout's ConstraintLayout (continued): the children inflated into
// it get its own layout params (margins included).
using Android.Runtime;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    public partial class ConstraintLayout
    {
        protected internal override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        [Register("androidx/constraintlayout/widget/ConstraintLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }
    }
}
