/*
 * Immutable paging request made of a page number and size, a pagination type, an ordering field,
 * an optional filter, a TakeItems count and a sort direction. Unspecified (-1) is the default
 * TakeItems, and FromSize fills the type and ordering with empty strings.
 */
namespace PlatformSDK.Core.Paging
{
    public struct PageParams
    {
        public const int Unspecified = -1;

        public int PageNumber { get; }
        public int PageSize { get; }
        public string PaginationType { get; }
        public string OrderBy { get; }
        public string? Filter { get; }
        public int TakeItems { get; }
        public bool OrderAscending { get; }

        public PageParams(int number, int size, string type, string orderBy, string? filter = null, int takeItems = Unspecified, bool orderAscending = false)
        {
            PageNumber = number;
            PageSize = size;
            PaginationType = type;
            OrderBy = orderBy;
            Filter = filter;
            TakeItems = takeItems;
            OrderAscending = orderAscending;
        }

        /// <summary>
        /// Convenience overload that passes referenceNumber as the filter and lastIndex as
        /// TakeItems, with OrderAscending false.
        /// </summary>
        public PageParams(int pageNumber, int pageSize, string paginationType, string orderBy, string? referenceNumber, int lastIndex)
            : this(pageNumber, pageSize, paginationType, orderBy, referenceNumber, lastIndex, false)
        {
        }

        public static PageParams FromSize(int page, int size) =>
            new PageParams(page, size, string.Empty, string.Empty);
    }
}
