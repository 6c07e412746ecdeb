/*
 * Builds a PaginatedResult from one page of items and the paging counts, passing them on
 * unchanged.
 */
using Shared.Common.Common;

namespace Shared.DB.Util;

internal static class PaginatedResultFactory
{
    public static PaginatedResult<T> Create<T>(List<T> items, int totalItems, int pageSize, int totalPages, int currentPage)
        => new(items, totalItems, pageSize, totalPages, currentPage);
}
