/*
 * Item decoration that pads every RecyclerView item with the same pixel offset above and below, so
 * neighbouring items sit twice that offset apart.
 */
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace Feature.Cases.Droid.Comments
{
	public class OffsetDecoration : RecyclerView.ItemDecoration
	{
		readonly int offset;

		public OffsetDecoration(int offset)
		{
			this.offset = offset;
		}

		public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
		{
			outRect.Bottom = offset;
			outRect.Top = offset;
		}
	}
}
