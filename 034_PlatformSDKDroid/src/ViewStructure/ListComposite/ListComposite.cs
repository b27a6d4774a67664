/*
 * Builds a RecyclerView item list as a singly linked chain of composites, each adding one row
 * while its predicate is true. Counting, view type lookup and binding all walk the chain from the
 * head, subtracting one from the position at each shown node until it reaches 0. Compose links the
 * next node and returns it, so calls chain, and every node records the head as Root.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.ViewStructure.ListComposite
{
    public abstract class ListComposite : IListComposite
    {
        public IListComposite Next { get; set; }
        public IListComposite Root { get; set; }
        public Func<bool> ShoudShowPredicate { get; protected set; }
        public int CompositeViewType { get; }
        public Action<RecyclerView.ViewHolder> Binder { get; protected set; }

        protected ListComposite(Func<bool> shoudShow, int viewType, Action<RecyclerView.ViewHolder> binder)
        {
            Root = this;
            ShoudShowPredicate = shoudShow;
            CompositeViewType = viewType;
            Binder = binder;
        }

        public virtual IListComposite Compose(IListComposite composite)
        {
            composite.Root = Root;
            return Next = composite;
        }

        public virtual int ItemsCount(int startValue = 0)
        {
            if (ShoudShowPredicate())
            {
                startValue++;
            }

            if (Next == null)
            {
                return startValue;
            }
            return Next.ItemsCount(startValue);
        }

        public virtual int ItemViewType(int startPos = 0)
        {
            if (ShoudShowPredicate())
            {
                if (startPos == 0)
                {
                    return CompositeViewType;
                }
                
                startPos--;
            }

            // Example: with A hidden and B and C shown, position 1 passes A unchanged, drops to 0
            // at B, and returns C's view type.
            return Next.ItemViewType(startPos);
        }

        public void Bind(RecyclerView.ViewHolder holder, int startPos = 0)
        {
            if (ShoudShowPredicate())
            {
                if (startPos == 0)
                {
                    Binder?.Invoke(holder);
                    return;
                }
                
                startPos--;
            }
            
            Next.Bind(holder, startPos);
        }
    }
}
