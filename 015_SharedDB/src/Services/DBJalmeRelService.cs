/*
 * Applies a batch of patches to BOMs, locations and terminals inside one transaction, then raises
 * an update event for each changed row once the transactional block has finished. Each patch loads
 * its row by id and is skipped when the row is missing or already holds the requested values;
 * otherwise the fields are set and saved through the matching repository. The ids gathered in the
 * result are both what the caller receives and what drives the events.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Saves the JalmeRel packaging print settings in one go: the BOMs' template code and
/// alternative-code flag, the packing centres' alternative code and the production terminals'
/// JalmeRel print switch. Only rows that really change are written; the result lists them.
/// </summary>
public class DBJalmeRelService : IJalmeRelService
{
    private readonly AppDbContext _dbContext;
    private readonly IBOMRepository _bomRepository;
    private readonly ILocationRepository _locationRepository;
    private readonly ITerminalRepository _terminalRepository;
    private readonly IEntityEventStore _entityEventStore;

    public DBJalmeRelService(AppDbContext dbContext, IBOMRepository bomRepository, ILocationRepository locationRepository,
        ITerminalRepository terminalRepository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _bomRepository = bomRepository;
        _locationRepository = locationRepository;
        _terminalRepository = terminalRepository;
        _entityEventStore = entityEventStore;
    }

    public async Task<JalmeRelPackagingPrintSettingsUpdateResult> UpdatePackagingPrintSettingsAsync(JalmeRelPackagingPrintSettingsUpdateRequest request)
    {
        var result = new JalmeRelPackagingPrintSettingsUpdateResult
        {
            UpdatedProductIds = [],
            UpdatedLocationIds = [],
            UpdatedTerminalIds = []
        };

        // A new transaction is opened only when none is active; inside a caller's transaction this
        // method neither commits nor rolls back, and the using disposes only a transaction it
        // opened itself.
        using var transaction = _dbContext.Database.CurrentTransaction == null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;
        try
        {
            // A null list counts as empty, so each of the three groups is optional in the request.
            foreach (var patch in request.Boms ?? [])
            {
                var bom = await _bomRepository.FindByIdAsync(patch.BomId);
                if (bom == null) continue;
                // The BOM is written only when the template code or the alternative-code flag
                // differs from the patch.
                if (bom.JalmeRelPackagingTemplateCode == patch.JalmeRelPackagingTemplateCode
                    && bom.JalmeRelUseAltPackingCenterCode == patch.JalmeRelUseAltPackingCenterCode) continue;

                bom.JalmeRelPackagingTemplateCode = patch.JalmeRelPackagingTemplateCode;
                bom.JalmeRelUseAltPackingCenterCode = patch.JalmeRelUseAltPackingCenterCode;
                await _bomRepository.UpdateAsync(bom);
                // Ids are collected per product rather than per BOM, so two changed BOMs of the
                // same product record that product once and raise one event.
                if (!result.UpdatedProductIds.Contains(bom.ProductId)) result.UpdatedProductIds.Add(bom.ProductId);
            }

            foreach (var patch in request.Locations ?? [])
            {
                var location = await _locationRepository.FindByIdAsync(patch.LocationId);
                if (location == null || location.PackingCentreAltCode == patch.PackingCentreAltCode) continue;

                location.PackingCentreAltCode = patch.PackingCentreAltCode;
                await _locationRepository.UpdateAsync(location);
                // Unlike product ids, location and terminal ids are added without a duplicate
                // check.
                result.UpdatedLocationIds.Add(patch.LocationId);
            }

            foreach (var patch in request.Terminals ?? [])
            {
                var terminal = await _terminalRepository.FindByIdAsync(patch.TerminalId);
                if (terminal == null || terminal.IsJalmeRelPackagingPrintActive == patch.IsJalmeRelPackagingPrintActive) continue;

                terminal.IsJalmeRelPackagingPrintActive = patch.IsJalmeRelPackagingPrintActive;
                await _terminalRepository.UpdateAsync(terminal);
                result.UpdatedTerminalIds.Add(patch.TerminalId);
            }

            if (transaction != null) await transaction.CommitAsync();
        }
        catch
        {
            // On any failure an opened transaction is rolled back and the exception rethrown, so
            // no events are raised.
            if (transaction != null) await transaction.RollbackAsync();
            throw;
        }

        // Events run only after the try block succeeds, so listeners never hear of changes rolled
        // back here; under a caller's transaction they run before that transaction commits.
        foreach (var id in result.UpdatedProductIds) await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(id));
        foreach (var id in result.UpdatedLocationIds) await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(id));
        foreach (var id in result.UpdatedTerminalIds) await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(id));

        return result;
    }
}
