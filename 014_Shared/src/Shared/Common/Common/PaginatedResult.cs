using System.Diagnostics.CodeAnalysis;
using PolyType;
using System.Collections.Generic;

namespace Shared.Common.Common
{
    /// <summary>
    /// Wrapper for paginated responses
    /// </summary>
    /// <typeparam name="T">Type of items in the response</typeparam>
    [GenerateShape]
    public partial class PaginatedResult<T>
    {
        public PaginatedResult()
        {
        }

        [SetsRequiredMembers]
        public PaginatedResult(List<T> items, int totalItems, int pageSize, int totalPages, int currentPage)
        {
            Items = items;
            TotalItems = totalItems;
            PageSize = pageSize;
            TotalPages = totalPages;
            CurrentPage = currentPage;
        }

        /// <summary>
        /// Total number of items across all pages
        /// </summary>
        public int TotalItems { get; init; }

        /// <summary>
        /// Number of items per page
        /// </summary>
        public int PageSize { get; init; }

        /// <summary>
        /// Total number of pages
        /// </summary>
        public int TotalPages { get; init; }

        /// <summary>
        /// Current page number
        /// </summary>
        public int CurrentPage { get; init; }

        /// <summary>
        /// List of items for current page
        /// </summary>
        public required List<T> Items { get; init; } = new();
    }
}
