// Stand-in for AndroidX.ConstraintLayout's Group: a helper view whose visibility is applied to the
// views it names (app:constraint_referenced_ids, found in its parent layout), as ConstraintLayout
// does when it lays out.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ConstraintLayout.Widget
{
    [Register("androidx/constraintlayout/widget/Group", DoNotGenerateAcw = true)]
    public class Group : View
    {
        readonly int[] referencedIds = Array.Empty<int>();

        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet a && a.GetAttributeValue(XmlAttributeSet.AppNamespace, "constraint_referenced_ids") is { } ids)
                referencedIds = ids.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Select(name => XmlAttributeSet.ResourceId("@id/" + name)).ToArray();
        }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                if (Parent is ViewGroup parent)
                    foreach (var id in referencedIds)
                        if (parent.FindViewById(id) is { } view) view.Visibility = value;
            }
        }
    }
}
