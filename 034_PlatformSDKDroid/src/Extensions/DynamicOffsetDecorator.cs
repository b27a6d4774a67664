/*
 * Sets the top and bottom gap of each RecyclerView item by asking a caller-supplied delegate for
 * the pixel offset between two adjacent positions. NoViewIndex (-1) stands for the list edge.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.Extensions
{
    public class DynamicOffsetDecorator : RecyclerView.ItemDecoration
    {
        public delegate int GetPixelOffsetDelegate(int aboveViewIndex, int belowViewIndex);

        private readonly GetPixelOffsetDelegate getPixelOffsetDelegate;

        public const int NoViewIndex = -1;

        public DynamicOffsetDecorator(GetPixelOffsetDelegate getPixelOffsetDelegate)
        {
            // The delegate is required because every offset comes from it.
            this.getPixelOffsetDelegate = getPixelOffsetDelegate ?? throw new System.Exception("GetPixelOffsetDelegate cannot be null");
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            var currentPosition = parent.GetChildAdapterPosition(view);
            // Views with no adapter position, such as ones being removed, get no offset.
            if (currentPosition == NoViewIndex) return;

            UpdateBeforeMargin(outRect, currentPosition);
            // Both sides are set, so the space between items 2 and 3 is delegate(2, 3) as item 2's
            // bottom plus the same value as item 3's top.
            UpdateAfterMargin(state.ItemCount, outRect, currentPosition);
        }

        /// <summary>
        /// The first item gets a top edge gap; any other item gets the gap to its previous neighbour.
        /// </summary>
        private void UpdateBeforeMargin(Rect outRect, int currentPosition)
        {
            var previousPosition = currentPosition - 1;
            if (currentPosition == 0)
            {
                outRect.Top = getPixelOffsetDelegate(NoViewIndex, currentPosition);
            }
            else if (previousPosition >= 0)
            {
                outRect.Top = getPixelOffsetDelegate(previousPosition, currentPosition);
            }
        }

        /// <summary>
        /// Mirrors the top case: with 5 items, position 4 gets delegate(4, -1) as its bottom gap
        /// and position 2 gets delegate(2, 3).
        /// </summary>
        private void UpdateAfterMargin(int itemsCount, Rect outRect, int currentPosition)
        {
            var nextPosition = currentPosition + 1;
            if (currentPosition == itemsCount - 1)
            {
                outRect.Bottom = getPixelOffsetDelegate(currentPosition, NoViewIndex);
            }
            else if (nextPosition < itemsCount)
            {
                outRect.Bottom = getPixelOffsetDelegate(currentPosition, nextPosition);
            }
        }
    }
}
