/*
 * A composite row that heads a group. SectionItems composed after it register in Items, and the
 * shorter constructors show the header only while at least one item's predicate is true, so an
 * empty or fully hidden group drops its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.ViewStructure.ListComposite
{
    public class Section : ListComposite
    {
        public IList<SectionItem> Items { get; }
        
        public Section(int viewType): this(viewType, null)
        {
        }

        public Section(int viewType, Action<RecyclerView.ViewHolder> binder): this(null, viewType, binder)
        {
            // Replaces the null predicate passed down, because ShouldShow needs the instance.
            ShoudShowPredicate = ShouldShow;
        }

        public Section(Func<bool> shouldShow, int viewType, Action<RecyclerView.ViewHolder> binder): base(shouldShow, viewType, binder)
        {
            Items = new List<SectionItem>();
        }

        public override IListComposite Compose(IListComposite composite)
        {
            if (composite is SectionItem childItem)
            {
                childItem.Section = this;
                Items.Add(childItem);
            }

            return base.Compose(composite);
        }
        
        private bool ShouldShow()
        {
            return Items.Any(item => item.ShoudShowPredicate());
        }
    }
}
