/*
 * Checks that project and channel selections in the filter draft keep each other in step, and that
 * applying saves the draft. Every view model here shares one data source, so a change made through
 * one is seen by the others. The filters must be loaded before any view model is built.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Feature.CommentsStream.Filter.ViewModels;
using Feature.CommentsStream.Filter.ViewModels.Projects;
using Xunit;

namespace Tests.CommentsStream;

public class CommentStreamFilterViewModelTests
{
    [Fact]
    public async Task Project_and_channel_selections_follow_each_other_and_apply_saves_the_draft()
    {
        var dataSource = new CommentStreamBackendDouble().CreateDataSource();
        await dataSource.LoadFiltersAsync();
        var filters = new CommentStreamFilterViewModelImp(dataSource);
        var bag = new CompositeDisposable();

        // Deselecting both survey projects clears the survey channel, not the poll one.
        var projects = await new ProjectsViewModelImp(dataSource).LoadProjects(bag);
        projects[0].Selected.OnNext(false);
        projects[1].Selected.OnNext(false);
        // The channels are loaded after the project changes, so their Selected values come from
        // the draft as it now stands.
        var channels = await new ChannelsViewModelImp(dataSource).Load();
        Assert.Equal(new[] { false, true }, channels.Select(c => c.Selected));

        // Load reads the draft into the summaries. A single remaining project shows its name
        // rather than a count.
        filters.Load();
        Assert.Equal("Quick Poll", await filters.ProjectsSelected.FirstAsync());
        Assert.Equal("Polls", await filters.ChannelsSelected.FirstAsync());
        // The draft now differs from the saved filters, so it reports changes.
        Assert.True(await filters.DraftFiltersHaveChanges.FirstAsync());

        // Selecting the survey channel again selects its projects.
        channels[0].Selected = true;
        Assert.All(dataSource.DraftFilters.Projects, p => Assert.True(p.Selected));

        // The poll channel is turned off before applying, so the saved copy must keep it off.
        // After apply the draft matches the saved filters, so it reports no changes.
        channels[1].Selected = false;
        filters.ApplyFilters();
        Assert.Equal("2 Projects", await filters.ProjectsSelected.FirstAsync());
        Assert.False(await filters.DraftFiltersHaveChanges.FirstAsync());
        Assert.True(dataSource.FiltersApplied);
        Assert.False(dataSource.SavedFilters.Channels[1].Selected);
    }
}
