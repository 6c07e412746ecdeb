namespace Shared.Common.Common
{
    /// <summary>
    /// Wrapper for paginated responses
    /// </summary>
    /// <typeparam name="T">Type of items in the response</typeparam>
    public class PaginatedResult<T>
    {
        /// <summary>
        /// List of items for current page
        /// </summary>
        public required List<T> Items { get; init; } = new();

        /// <summary>
        /// Current page number
        /// </summary>
        public int CurrentPage { get; init; }

        /// <summary>
        /// Number of items per page
        /// </summary>
        public int PageSize { get; init; }

        /// <summary>
        /// Total number of items across all pages
        /// </summary>
        public int TotalItems { get; init; }

        /// <summary>
        /// Total number of pages
        /// </summary>
        public int TotalPages { get; init; }

    }
}
