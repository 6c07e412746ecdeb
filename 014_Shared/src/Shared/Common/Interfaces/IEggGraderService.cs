using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Shared.Common.Interfaces
{
    /// <summary>
    /// Service interface for managing EggGrader entities.
    /// </summary>
    public interface IEggGraderService
    {
        /// <summary>
        /// Finds an EggGrader by its unique identifier.
        /// </summary>
        /// <param name="id">The EggGrader identifier.</param>
        /// <param name="includes">Related entities to include.</param>
        /// <returns>The EggGrader or null if not found.</returns>
        Task<EggGrader> FindByIdAsync(Guid id, string[] includes = null);

        /// <summary>
        /// Finds an EggGrader by its unique code.
        /// </summary>
        /// <param name="code">The EggGrader code.</param>
        /// <param name="includes">Related entities to include.</param>
        /// <returns>The EggGrader or null if not found.</returns>
        Task<EggGrader> FindByCodeAsync(string code, string[] includes = null);

        /// <summary>
        /// Finds an EggGrader by idOrCode. Tries ID first, then falls back to code lookup.
        /// </summary>
        /// <param name="idOrCode">The ID or code of the EggGrader.</param>
        /// <returns>The EggGrader or null if not found.</returns>
        async Task<EggGrader> FindEggGraderByIdOrCode(string idOrCode)
        {
            if (Guid.TryParse(idOrCode, out var id))
            {
                var eggGrader = await FindByIdAsync(id);
                if (eggGrader != null) return eggGrader;
            }
            return await FindByCodeAsync(idOrCode);
        }

        /// <summary>
        /// Gets all EggGraders with optional filtering.
        /// </summary>
        /// <param name="search">Search term.</param>
        /// <param name="filter">Optional EggGraderFilter.</param>
        /// <param name="includes">Related entities to include.</param>
        /// <param name="includeDeleted">Whether to include soft-deleted records.</param>
        /// <returns>List of EggGraders.</returns>
        Task<List<EggGrader>> GetAllAsync(string search = null, EggGraderFilter filter = null, string[] includes = null, bool includeDeleted = false);

        /// <summary>
        /// Gets paginated EggGraders with optional filtering.
        /// </summary>
        /// <param name="pageNumber">Current page number.</param>
        /// <param name="pageSize">Number of items per page.</param>
        /// <param name="search">Search term.</param>
        /// <param name="filter">Optional EggGraderFilter.</param>
        /// <param name="includes">Related entities to include.</param>
        /// <returns>Paginated result.</returns>
        Task<PaginatedResult<EggGrader>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, EggGraderFilter filter = null, string[] includes = null);

        /// <summary>
        /// Gets EggGraders that have been updated since the specified date.
        /// </summary>
        /// <param name="dateTime">The date to filter updates from.</param>
        /// <param name="includes">Related entities to include.</param>
        /// <param name="includeDeleted">Whether to include soft-deleted records.</param>
        /// <returns>List of EggGraders updated since the specified date.</returns>
        Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);

        /// <summary>
        /// Adds a new EggGrader.
        /// </summary>
        /// <param name="eggGrader">The EggGrader to add.</param>
        /// <returns>The EggGrader identifier.</returns>
        Task<Guid> AddAsync(EggGrader eggGrader);

        /// <summary>
        /// Updates an existing EggGrader.
        /// </summary>
        /// <param name="eggGrader">The EggGrader to update.</param>
        /// <returns>The EggGrader identifier.</returns>
        Task<Guid> UpdateAsync(EggGrader eggGrader);

        /// <summary>
        /// Saves an EggGrader.
        /// </summary>
        /// <param name="eggGrader">The EggGrader to save.</param>
        /// <returns>The EggGrader identifier.</returns>
        Task<Guid> SaveAsync(EggGrader eggGrader);

        /// <summary>
        /// Deletes an EggGrader.
        /// </summary>
        /// <param name="eggGrader">The EggGrader to delete.</param>
        /// <returns>True if deletion was successful.</returns>
        Task<bool> DeleteAsync(EggGrader eggGrader);

        /// <summary>
        /// Loads a consumable into a piece of equipment of this EggGrader.
        /// </summary>
        /// <param name="eggGraderId">The EggGrader identifier.</param>
        /// <param name="eggGraderEquipmentId">The equipment identifier.</param>
        /// <param name="stockLevel">The stock level reference.</param>
        Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, Shared.Common.ValueObjects.StockLevelReference stockLevel);
    }
}
