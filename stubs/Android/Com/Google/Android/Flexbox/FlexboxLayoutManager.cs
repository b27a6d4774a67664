// Stand-in for Google's Flexbox layout manager binding (Com.Google.Android.Flexbox): a layout
// manager that wraps its items into rows; the stand-in's list shows every item either way.
using Android.Content;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;

namespace Com.Google.Android.Flexbox
{
    [Register("com/google/android/flexbox/FlexboxLayoutManager", DoNotGenerateAcw = true)]
    public class FlexboxLayoutManager : RecyclerView.LayoutManager
    {
        public FlexboxLayoutManager(Context context) { }
    }
}
