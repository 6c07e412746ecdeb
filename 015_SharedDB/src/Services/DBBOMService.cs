/*
 * Saves bills of materials together with their lines and finds them by product. Every save goes
 * through _saveAsync, which writes the header, deletes stored lines the incoming list no longer
 * holds and adds or updates the rest. All of that runs in one transaction unless the caller
 * already has one open. AddAsync and UpdateAsync raise the created or updated event only after
 * that work has returned, so a failed save raises nothing.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Bills of materials, saved with their lines.
/// </summary>
public class DBBOMService : DBBaseEntityService<BOM>, IBOMService
{
    private readonly IBOMRepository _bomRepository;
    private readonly IBOMLineRepository _bomLineRepository;

    public DBBOMService(AppDbContext dbContext, IBOMRepository bomRepository, IBOMLineRepository bomLineRepository, IEntityEventStore entityEventStore)
        : base(dbContext, bomRepository, entityEventStore)
    {
        _bomRepository = bomRepository;
        _bomLineRepository = bomLineRepository;
    }

    /// <summary>
    /// Returns every bill whose ProductId matches, so a product may have several bills or an empty
    /// list.
    /// </summary>
    public async Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _bomRepository.GetByAsync(b => b.ProductId, productId, includes);
    }

    public override async Task<Guid> AddAsync(BOM bom)
    {
        var id = await _saveAsync(bom);
        await _entityEventStore.Raise(new EntityCreatedEvent<BOM, Guid>(id));
        return id;
    }

    public override async Task<Guid> UpdateAsync(BOM bom)
    {
        var id = await _saveAsync(bom);
        await _entityEventStore.Raise(new EntityUpdatedEvent<BOM, Guid>(id));
        return id;
    }

    private async Task<Guid> _saveAsync(BOM bom)
    {
        ArgumentNullException.ThrowIfNull(bom);

        // A transaction is started only when none is open. Inside a caller's transaction,
        // transaction stays null and commit or rollback is left to the caller.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            // The lines are taken off the header before it is saved and written one by one below
            // against the saved Id. The caller's object is left with Lines set to null.
            var lines = bom.Lines ?? [];
            bom.Lines = null;

            // A bill with no Id is added, otherwise updated. The entity the repository returns
            // supplies the Id used for the lines.
            bom = bom.Id == null ? await _bomRepository.AddAsync(bom) : await _bomRepository.UpdateAsync(bom);
            var bomId = bom.Id!.Value;

            var current = await _bomLineRepository.GetByAsync(l => l.BOMId, bomId);
            // Stored lines whose Id is absent from the incoming list are deleted, and incoming
            // lines without an Id never match a stored one. Example: stored A, B and C with
            // incoming A plus one new line deletes B and C.
            foreach (var line in current.ExceptBy(lines.Where(l => l.Id != null).Select(l => l.Id), l => l.Id).ToList())
            {
                await _bomLineRepository.DeleteAsync(line);
            }
            foreach (var line in lines)
            {
                if (line.Product != null)
                {
                    line.ProductId = line.Product.Id;
                }
                line.BOMId = bomId;
                // New lines and kept lines both go through AddOrUpdateAsync, after BOMId is
                // pointed at this bill.
                await _bomLineRepository.AddOrUpdateAsync(line);
            }

            if (transaction != null) await transaction.CommitAsync();
            return bomId;
        }
        catch
        {
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }
    }
}
