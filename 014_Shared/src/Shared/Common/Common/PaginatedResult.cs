using PolyType;
using System.Collections.Generic;

namespace Shared.Common.Common
{
    [GenerateShape]
    public partial class PaginatedResult<T>
    {
        public PaginatedResult(List<T> items, int totalItems, int pageSize, int totalPages, int currentPage)
        {
            Items = items;
            TotalItems = totalItems;
            PageSize = pageSize;
            TotalPages = totalPages;
            CurrentPage = currentPage;
        }

        public int TotalItems { get; }
        public int PageSize { get; }
        public int TotalPages { get; }
        public int CurrentPage { get; }
        public List<T> Items { get; }
    }
}
