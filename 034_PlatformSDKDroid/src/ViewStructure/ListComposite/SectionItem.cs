/*
 * A composite row inside a Section. Composing another SectionItem after it passes on its Section
 * and adds the new item to that Section's Items, so a whole run of items counts toward the header.
 * Items built by the shorter constructors are always shown.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.ViewStructure.ListComposite
{
    public class SectionItem : ListComposite
    {
        public Section Section { get; set; }
        
        public SectionItem(int viewType): this(viewType, null)
        {
        }

        public SectionItem(int viewType, Action<RecyclerView.ViewHolder> binder): this(null, viewType, binder)
        {
            ShoudShowPredicate = ShouldShow;
        }

        public SectionItem(Func<bool> shouldShow, int viewType, Action<RecyclerView.ViewHolder> binder): base(shouldShow, viewType, binder)
        {
        }

        public override IListComposite Compose(IListComposite composite)
        {
            if (composite is SectionItem childItem)
            {
                // Relies on Section already being set, as Section.Compose does for the first item
                // in a run.
                childItem.Section = Section;
                Section.Items.Add(childItem);
            }

            return base.Compose(composite);
        }

        private bool ShouldShow()
        {
            return true;
        }
    }
}
