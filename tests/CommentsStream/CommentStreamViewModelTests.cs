/*
 * Pages through 25 records from a backend double. Load returns a page of 20, LoadMore returns the
 * remaining 5, and a second Load starts again from the first record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Feature.CommentsStream.List.Serializable;
using Feature.CommentsStream.List.ViewModels;
using Xunit;

namespace Tests.CommentsStream;

public class CommentStreamViewModelTests
{
    [Fact]
    public async Task Load_then_LoadMore_pages_through_the_feedback_and_Load_starts_over()
    {
        // 25 records give one full page of 20 and a partial page of 5, so HasNext turns false on
        // the second page.
        var backend = new CommentStreamBackendDouble { RecordCount = 25 };
        var vm = new CommentStreamViewModelImp(backend.CreateDataSource(), null, null, SentimentTab.Negative);
        var states = new List<(bool LoadingState, Exception Error)>();
        // The state stream gives its current value on subscribe, which is (false, null). It then
        // emits loading and finished around the request.
        using var _ = vm.State.Subscribe(states.Add);

        var first = await vm.Load();
        Assert.Equal(Enumerable.Range(1, 20).Select(i => (long)i), first.Feedback.Select(f => f.ResponseId));
        Assert.True(first.HasNext);
        Assert.Equal(Sentiment.Negative, first.Feedback[0].Sentiment);
        Assert.Equal(new[] { (false, (Exception)null), (true, null), (false, null) }, states);

        var second = await vm.LoadMore();
        Assert.Equal(new long[] { 21, 22, 23, 24, 25 }, second.Feedback.Select(f => f.ResponseId));
        Assert.False(second.HasNext);
        // RequestedItems counts what was asked for, 20 + 20 = 40, even though only 5 came back.
        Assert.Equal(40, vm.RequestedItems);

        var again = await vm.Load();
        Assert.Equal(1, again.Feedback[0].ResponseId);
        // Load resets the count to one page.
        Assert.Equal(20, vm.RequestedItems);
    }
}
