/*
 * Chained list segments for a RecyclerView: each links to the next one and the root, and item
 * counts, view types and binding take start offsets.
 */
using AndroidX.RecyclerView.Widget;

namespace PlatformSDK.Droid.ViewStructure.ListComposite
{
	public interface IListComposite
	{
		IListComposite Next { get; }

		IListComposite Root { get; set; }

		IListComposite Compose(IListComposite composite);

		int ItemsCount(int startValue = 0);

		int ItemViewType(int startPos = 0);

		void Bind(RecyclerView.ViewHolder holder, int startPos = 0);
	}
}
