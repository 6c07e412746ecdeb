/*
 * Saves a pack spec header together with its child rows in one database transaction and brings
 * each stored child collection into line with the one passed in. The incoming collections are
 * detached, the header is added or updated, and then levels (each with its materials), operation
 * types and products are saved in that order. For each collection, stored rows whose id is not
 * among the incoming ids are deleted, and every incoming row is added or updated under the
 * header's id. AddAsync and UpdateAsync share this save and differ only in the event they raise
 * after it.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Pack specs are saved with their levels (each with its materials), operation types and products.
/// </summary>
public class DBPackSpecService : DBBaseEntityService<PackSpec>, IPackSpecService
{
    /// <summary>
    /// The header repository is kept here as well as passed to the base class so that the code
    /// lookup and the save can call it directly.
    /// </summary>
    private readonly IPackSpecRepository _packSpecRepository;
    private readonly IPackSpecLevelRepository _packSpecLevelRepository;
    private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
    private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
    private readonly IPackSpecProductRepository _packSpecProductRepository;

    public DBPackSpecService(AppDbContext dbContext,
        IPackSpecRepository packSpecRepository,
        IPackSpecLevelRepository packSpecLevelRepository,
        IPackSpecMaterialRepository packSpecMaterialRepository,
        IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
        IPackSpecProductRepository packSpecProductRepository,
        IEntityEventStore entityEventStore)
        : base(dbContext, packSpecRepository, entityEventStore)
    {
        _packSpecRepository = packSpecRepository;
        _packSpecLevelRepository = packSpecLevelRepository;
        _packSpecMaterialRepository = packSpecMaterialRepository;
        _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
        _packSpecProductRepository = packSpecProductRepository;
    }

    public async Task<PackSpec?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _packSpecRepository.FindByAsync(p => p.Code, code, includes);
    }

    /// <summary>
    /// The event is raised only after _saveAsync returns, so a save that throws and is rolled back
    /// raises no created event.
    /// </summary>
    public override async Task<Guid> AddAsync(PackSpec packSpec)
    {
        var id = await _saveAsync(packSpec);
        await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(id));
        return id;
    }

    /// <summary>
    /// The save path is the same as in AddAsync, so a pack spec with no Id is inserted here too,
    /// but the event raised is an updated one.
    /// </summary>
    public override async Task<Guid> UpdateAsync(PackSpec packSpec)
    {
        var id = await _saveAsync(packSpec);
        await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(id));
        return id;
    }

    private async Task<Guid> _saveAsync(PackSpec packSpec)
    {
        ArgumentNullException.ThrowIfNull(packSpec);

        // A transaction is begun only when the context has none. When the caller already holds
        // one, transaction is null and the caller commits or rolls back.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            // Children are held in locals, with null read as empty, and the navigations are
            // cleared so the header is saved alone. The caller's object keeps these navigations
            // null afterwards.
            var levels = packSpec.PackSpecLevels ?? [];
            var operationTypes = packSpec.PackSpecOperationTypes ?? [];
            var products = packSpec.PackSpecProducts ?? [];
            packSpec.PackSpecLevels = null;
            packSpec.PackSpecOperationTypes = null;
            packSpec.PackSpecProducts = null;

            // The returned entity's Id, assigned on add, keys every child row below.
            packSpec = packSpec.Id == null
                ? await _packSpecRepository.AddAsync(packSpec)
                : await _packSpecRepository.UpdateAsync(packSpec);
            var packSpecId = packSpec.Id!.Value;

            // Levels, each with its materials.
            var currentLevels = await _packSpecLevelRepository.GetByAsync(x => x.PackSpecId, packSpecId);
            // Stored levels whose Id is missing from the incoming non-null Ids are deleted.
            // Example: stored A, B, C and incoming A plus one new level deletes B and C, updates A
            // and adds the new level.
            foreach (var level in currentLevels.ExceptBy(levels.Where(l => l.Id != null).Select(l => l.Id), l => l.Id).ToList())
            {
                await _packSpecLevelRepository.DeleteAsync(level);
            }
            foreach (var level in levels)
            {
                // The level is detached from its materials and from the header object, then linked
                // to the header by id only.
                var materials = level.PackSpecMaterials ?? [];
                level.PackSpecMaterials = null;
                level.PackSpec = null;
                level.PackSpecId = packSpecId;
                var savedLevel = await _packSpecLevelRepository.AddOrUpdateAsync(level);

                // Materials are synced by the saved level's Id, so a new level has none stored and
                // loses none.
                var currentMaterials = await _packSpecMaterialRepository.GetByAsync(x => x.PackSpecLevelId, savedLevel.Id!.Value);
                foreach (var material in currentMaterials.ExceptBy(materials.Where(m => m.Id != null).Select(m => m.Id), m => m.Id).ToList())
                {
                    await _packSpecMaterialRepository.DeleteAsync(material);
                }
                foreach (var material in materials)
                {
                    material.PackSpecLevelId = savedLevel.Id;
                    await _packSpecMaterialRepository.AddOrUpdateAsync(material);
                }
            }

            // Operation types.
            var currentOperationTypes = await _packSpecOperationTypeRepository.GetByAsync(x => x.PackSpecId, packSpecId);
            // Operation types and products follow the same delete, then add or update, rule.
            foreach (var operationType in currentOperationTypes.ExceptBy(operationTypes.Where(o => o.Id != null).Select(o => o.Id), o => o.Id).ToList())
            {
                await _packSpecOperationTypeRepository.DeleteAsync(operationType);
            }
            foreach (var operationType in operationTypes)
            {
                operationType.PackSpecId = packSpecId;
                await _packSpecOperationTypeRepository.AddOrUpdateAsync(operationType);
            }

            // Products.
            var currentProducts = await _packSpecProductRepository.GetByAsync(x => x.PackSpecId, packSpecId);
            foreach (var product in currentProducts.ExceptBy(products.Where(p => p.Id != null).Select(p => p.Id), p => p.Id).ToList())
            {
                await _packSpecProductRepository.DeleteAsync(product);
            }
            foreach (var product in products)
            {
                product.PackSpecId = packSpecId;
                await _packSpecProductRepository.AddOrUpdateAsync(product);
            }

            if (transaction != null) await transaction.CommitAsync();
            return packSpecId;
        }
        catch
        {
            // The exception is rethrown, so neither AddAsync nor UpdateAsync raises its event.
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }
    }
}
