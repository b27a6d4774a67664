/*
 * Checks that the tab bar shows one cell per tab, starts with the first one selected, and moves
 * the selection and raises OnTabSelected when a cell is tapped. Setup builds a bar from the given
 * titles and returns its inner RecyclerView. Cell reads the text view of a child at a given index.
 */
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using PlatformSDK.Droid.Jetpack;
using PlatformSDK.Droid.Views.TabBar;
using Xunit;

namespace Tests.Droid;

public class TabBarTests
{
    /// <summary>
    /// The returned list is the bar's inner RecyclerView, found by its resource id.
    /// </summary>
    static (TabBar bar, RecyclerView list) Setup(params string[] tabs)
    {
        var bar = new TabBar(global::Android.App.Application.Context);
        bar.Setup(tabs);
        return (bar, bar.FindViewById<RecyclerView>(Resource.Id.tab_bar_recyclerview)!);
    }

    /// <summary>
    /// The index is a child position, which matches the tab position only while all tabs are laid
    /// out as children.
    /// </summary>
    static TextView Cell(RecyclerView list, int i) => list.GetChildAt(i)!.FindViewById<TextView>(Resource.Id.tab_bar_textview)!;

    [Fact]
    public void Shows_one_bound_cell_per_tab_with_the_first_selected()
    {
        var (_, list) = Setup("Open", "Pending", "Closed");

        Assert.Equal(new[] { "Open", "Pending", "Closed" }, Enumerable.Range(0, list.ChildCount).Select(i => Cell(list, i).Text));
        // The selected flag is read from each row view, not from its text view.
        Assert.Equal(new[] { true, false, false }, Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i)!.Selected));
    }

    [Fact]
    public void Tapping_a_cell_selects_its_tab()
    {
        var (bar, list) = Setup("Open", "Pending", "Closed");
        var selected = new List<int>();
        bar.OnTabSelected += (_, position) => selected.Add(position);

        list.GetChildAt(2)!.PerformClick();

        // The event fires once, with the tapped position.
        Assert.Equal(new[] { 2 }, selected);
        Assert.Equal(2, bar.SelectedPosition);
        // The cell that was tapped becomes selected, and the one that was selected before is
        // cleared.
        Assert.True(Cell(list, 2).Selected);
        Assert.False(Cell(list, 0).Selected);
    }
}
