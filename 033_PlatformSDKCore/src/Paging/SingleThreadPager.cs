/*
 * Tracks paging through a list of known total size and feeds page requests one at a time into a
 * SingleThreadQueue. SetCapacity resets the state and sets the total item count. Each LoadNextPage
 * advances NextPage, builds PageParams from the defaults with that page's item count, and queues
 * the caller's observable; its results arrive on ResultsStream paired with their params.
 * CurrentPage moves only when a page's result is emitted. CanLoadNextPage is republished whenever
 * NextPage advances or Capacity is set.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using PlatformSDK.Core.Threading;

namespace PlatformSDK.Core.Paging
{
    public class SingleThreadPager<TItem> : IDisposable
    {
        private readonly SingleThreadQueue<(List<TItem>, PageParams)> queue;
        private readonly PageParams defaults;

        public SingleThreadPager(PageParams defaults)
        {
            CanLoadNextPage = new Variable<bool>(false);
            queue = new SingleThreadQueue<(List<TItem>, PageParams)>();
            this.defaults = defaults;
        }

        public Variable<bool> CanLoadNextPage { get; }

        public Subject<(List<TItem>, PageParams)> ResultsStream => queue.Results;
        public Subject<Exception> ErrorsStream => queue.Errors;

        public int CurrentPage { get; private set; }
        public int NextPage { get; private set; }

        public int Capacity { get; private set; }
        public int PageSize => defaults.PageSize;

        /// <summary>
        /// Rounds the integer division up. With Capacity 25 and PageSize 10 that is
        /// 3 pages (0 to 2); with Capacity 20 it is 2.
        /// </summary>
        public int PagesCount => IsEmpty ? 0 : (Capacity + PageSize - 1) / PageSize;

        /// <summary>
        /// Counts the items covered once CurrentPage is loaded; with Capacity 25 and PageSize 10,
        /// page 1 gives 20 and the last page, 2, gives 25.
        /// </summary>
        public int LoadedItems => ItemsWithPageLoaded(CurrentPage);

        public int RequestedItems => ItemsWithPageLoaded(NextPage);

        private bool IsEmpty => Capacity == 0 || PageSize == 0;

        private bool IsLastPage(int page) => page == PagesCount - 1;

        private int ItemsWithPageLoaded(int page) =>
            IsEmpty || IsLastPage(page) ? Capacity : (page + 1) * PageSize;

        /// <summary>
        /// With an exact multiple, such as Capacity 20 and PageSize 10, the last page (1) gives 20
        /// - 10 = 10 items.
        /// </summary>
        private int ItemsInPage(int page)
        {
            if (IsEmpty)
                return 0;

            // A page that is not the last is full; with Capacity 25 and PageSize 10, the last
            // page, 2, gets 25 - 20 = 5 items.
            return IsLastPage(page) ? Capacity - page * PageSize : PageSize;
        }

        public void LoadNextPage(Func<PageParams, IObservable<List<TItem>>> requestFactory)
        {
            var pageParams = GetNextPageParams();

            var request = requestFactory(pageParams)
                .Select(result => (result, pageParams))
                .Do(_ => CurrentPage = pageParams.PageNumber);

            queue.Requests.OnNext(request);
        }

        public void Reset()
        {
            CurrentPage = defaults.PageNumber;
            // NextPage starts one below the first page because GetNextPageParams increments it
            // before use, so the first request asks for defaults.PageNumber.
            NextPage = CurrentPage - 1;

            // Terminate drops queued and running requests, and ResetErrors lets the queue accept
            // requests again after an earlier failure.
            queue.Terminate();
            queue.ResetErrors();
        }

        public void SetCapacity(int capacity)
        {
            Reset();

            Capacity = capacity;

            OnCanLoadNextPageUpdated();
        }

        public void Dispose()
        {
            queue.Dispose();
        }

        private PageParams GetNextPageParams()
        {
            NextPage++;

            OnCanLoadNextPageUpdated();

            return new PageParams(
                NextPage,
                defaults.PageSize,
                defaults.PaginationType,
                defaults.OrderBy,
                defaults.Filter,
                ItemsInPage(NextPage));
        }

        private void OnCanLoadNextPageUpdated()
        {
            CanLoadNextPage.OnNext(!IsLastPage(NextPage));
        }
    }
}
