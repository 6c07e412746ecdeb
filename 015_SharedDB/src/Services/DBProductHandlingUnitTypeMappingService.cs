/*
 * Exposes the stored mappings between products and handling-unit types through the shared database
 * entity service. Construction hands the context, repository and event store to the base class,
 * and lists are fetched straight from the repository.
 */
using System.Linq.Expressions;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductHandlingUnitTypeMappingService : DBBaseEntityService<ProductHandlingUnitTypeMapping>, IProductHandlingUnitTypeMappingService
{
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;

    public DBProductHandlingUnitTypeMappingService(
        AppDbContext dbContext,
        IProductHandlingUnitTypeMappingRepository repository,
        IEntityEventStore entityEventStore
    ) : base(dbContext, repository, entityEventStore)
    {
        // Keeps the repository under its specific interface so GetAllAsync can reach its
        // search-and-filter overload.
        _productHandlingUnitTypeMappingRepository = repository;
    }

    /// <summary>
    /// Retrieves a list of ProductHandlingUnitTypeMappings with support for search and filtering.
    /// </summary>
    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(
        string search = null,
        ProductHandlingUnitTypeMappingFilter filter = null,
        string[] includes = null,
        bool includeDeleted = false)
    {
        // All arguments pass through unchanged; null search, filter or includes go to the
        // repository as is.
        return await _productHandlingUnitTypeMappingRepository.GetAllAsync(search, filter, includes, includeDeleted);
    }
}
