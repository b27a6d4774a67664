/*
 * Unit tests for PlatformSDK.Core helpers: Variable's replay and change filtering,
 * SingleThreadPager's page sizes against a capacity, email domain extraction, dummy email
 * generation and RealmWrapperImp's single-instance saving. Each test stands alone, and the Realm
 * test writes to a file whose name is new on every run.
 */
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using PlatformSDK.Core;
using PlatformSDK.Core.DummyData;
using PlatformSDK.Core.Extensions;
using PlatformSDK.Core.Paging;
using PlatformSDK.Core.Persistence;
using Realms;
using Xunit;

namespace Tests.Core;

public class PlatformSDKCoreTests
{
    [Fact]
    public void Variable_replays_its_value_and_skips_an_unchanged_one()
    {
        // The value moves to 2 before anyone subscribes, so the subscriber's first item, 2, shows
        // the current value being replayed on subscribe.
        var variable = new Variable<int>(1);
        variable.OnNext(2);
        var seen = new List<int>();
        using var _ = variable.Subscribe(seen.Add);

        // 2 equals the current value and is dropped; 3 differs and is pushed, which gives the
        // expected sequence 2, 3.
        variable.OnNextIfChanged(2);
        variable.OnNextIfChanged(3);

        Assert.Equal(new[] { 2, 3 }, seen);
    }

    [Fact]
    public async Task Pager_asks_for_each_page_and_a_short_last_page()
    {
        using var pager = new SingleThreadPager<int>(PageParams.FromSize(0, 10));
        pager.SetCapacity(25);
        // The stream is subscribed before any page loads, so no result is missed; Take(3)
        // completes after the third page, and Timeout stops a hang if fewer arrive.
        var results = pager.ResultsStream.Take(3).ToList().Timeout(TimeSpan.FromSeconds(10)).ToTask();

        for (var i = 0; i < 3; i++)
            pager.LoadNextPage(p => Observable.Return(Enumerable.Range(p.PageNumber * 10, p.TakeItems).ToList()));

        var pages = await results;
        Assert.Equal(new[] { 10, 10, 5 }, pages.Select(r => r.Item1.Count));
        Assert.Equal(20, pages[2].Item1[0]);
        Assert.False(pager.CanLoadNextPage.Value);
        Assert.Equal(25, pager.LoadedItems);
    }

    [Fact]
    public void Email_domain_only_for_a_valid_address()
    {
        Assert.Equal("example.com", "someone@example.com".GetEmailDomain());
        // Input with no '@' yields an empty string, not null.
        Assert.Equal(string.Empty, "someone at example".GetEmailDomain());
    }

    [Fact]
    public void Dummy_email_has_no_spaces_and_a_suffix_of_its_own()
    {
        var parts = DummyDataUtils.GenerateEmail(4, 2).Split('@', '.');
        Assert.DoesNotContain(parts, p => p.Length == 0 || p.Contains(' '));
        Assert.NotEqual(parts[1], parts[^1]);
    }

    [Fact]
    public void Single_instance_is_overwritten_by_the_next_save()
    {
        // Setting's primary key lets the second save replace the first row instead of adding one,
        // which is what the single-row assertion checks.
        var wrapper = new RealmWrapperImp(new RealmConfiguration($"core-test-{Guid.NewGuid()}.realm"), 1);
        wrapper.SaveSingleInstance(new Setting { Name = "first" }, (s, id) => s.Id = id);
        wrapper.SaveSingleInstance(new Setting { Name = "second" }, (s, id) => s.Id = id);

        Assert.Equal("second", wrapper.GetSingleInstance<Setting>().Name);
        Assert.Single(wrapper.GetRealm().All<Setting>());
    }

    public class Setting : RealmObject
    {
        [PrimaryKey]
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
