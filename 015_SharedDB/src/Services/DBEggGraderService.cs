/*
 * Saves egg graders together with their laying houses, equipment (and each equipment's
 * consumables) and product mappings in one database transaction, and loads a consumable onto a
 * grader track through stock movement documents. Adding and updating both go through _saveAsync.
 * It swaps navigation objects for their key values and takes the child lists off the grader. It
 * then saves the grader first so it has an Id, and reconciles each child list against the stored
 * rows before committing. LoadConsumableAsync runs one call at a time under a static semaphore,
 * writes off the product already at the track's virtual location, then moves one unit in.
 */
using Microsoft.EntityFrameworkCore;
using Shared.DB.Interfaces;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace Shared.DB.Services;

/// <summary>
/// Extends the generic entity service with grader-specific saving; creation and update events are
/// raised only after _saveAsync returns, so a save that throws and rolls back raises no event.
/// </summary>
public class DBEggGraderService : DBBaseEntityService<EggGrader, EggGraderFilter>, IEggGraderService
{
    private readonly IDocumentService _documentService;
    /// <summary>
    /// Repositories for the grader and for each child table; the sync methods read and write child
    /// rows through them directly rather than through the grader.
    /// </summary>
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly IEggGraderEquipmentRepository _eggGraderEquipmentRepository;
    private readonly IEggGraderEquipmentConsumableRepository _eggGraderEquipmentConsumableRepository;
    private readonly IEggGraderLayingHouseRepository _eggGraderLayingHouseRepository;
    private readonly IEggGraderProductMappingRepository _eggGraderProductMappingRepository;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly IProductionRunService _productionRunService;
    private readonly StockMovementHelperService _stockMovementHelperService;
    private readonly TerminalHelperService _terminalHelperService;

    /// <summary>
    /// The grader repository goes both to the base service and into a field here, where it serves
    /// the grader-specific lookups and saves.
    /// </summary>
    public DBEggGraderService(AppDbContext dbContext,
                                      IDocumentService documentService,
                                      IEggGraderRepository eggGraderRepository,
                                      IEggGraderEquipmentRepository eggGraderEquipmentRepository,
                                      IEggGraderEquipmentConsumableRepository eggGraderEquipmentConsumableRepository,
                                      IEggGraderLayingHouseRepository eggGraderLayingHouseRepository,
                                      IEggGraderProductMappingRepository eggGraderProductMappingRepository,
                                      IEntityEventStore entityEventStore,
                                      IInventoryService inventoryService,
                                      ILocationService locationService,
                                      IProductionRunService productionRunService,
                                      StockMovementHelperService stockMovementHelperService,
                                      TerminalHelperService terminalHelperService)
      : base(dbContext, eggGraderRepository, entityEventStore)
    {
        _documentService = documentService;
        _eggGraderRepository = eggGraderRepository;
        _eggGraderEquipmentRepository = eggGraderEquipmentRepository;
        _eggGraderEquipmentConsumableRepository = eggGraderEquipmentConsumableRepository;
        _eggGraderLayingHouseRepository = eggGraderLayingHouseRepository;
        _eggGraderProductMappingRepository = eggGraderProductMappingRepository;
        _productionRunService = productionRunService;
        _inventoryService = inventoryService;
        _locationService = locationService;
        _stockMovementHelperService = stockMovementHelperService;
        _terminalHelperService = terminalHelperService;
    }

    /// <summary>
    /// Looks up one grader by its Code column, passing includes to the repository unchanged; what a
    /// missing code yields is left to the repository.
    /// </summary>
    public async Task<EggGrader> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _eggGraderRepository.FindByAsync(x => x.Code, code, includes);
    }

    public override async Task<Guid> AddAsync(EggGrader eggGrader)
    {
        Guid id = await _saveAsync(eggGrader);

        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader, Guid>(id));

        return id;
    }

    /// <summary>
    /// Follows the same path as AddAsync: whether a row is inserted or updated depends on
    /// eggGrader.Id inside _saveAsync, not on which public method was called, and only the raised
    /// event differs.
    /// </summary>
    public override async Task<Guid> UpdateAsync(EggGrader eggGrader)
    {
        Guid id = await _saveAsync(eggGrader);

        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader, Guid>(id));

        return id;
    }

    /// <summary>
    /// Mutates the input: navigations and child lists are set to null, and for a new grader the
    /// local reference is replaced by the instance the repository returns.
    /// </summary>
    private async Task<Guid> _saveAsync(EggGrader eggGrader)
    {
        if (eggGrader == null)
        {
            throw new ArgumentNullException(nameof(eggGrader));
        }

        // Keeps only the foreign key and drops the related object, so the repository save receives
        // the grader without it; a null navigation leaves whatever EggGraderTypeId was sent.
        if (eggGrader.EggGraderType != null)
        {
            eggGrader.EggGraderTypeId = eggGrader.EggGraderType.Id;
            eggGrader.EggGraderType = null;
        }
        
        if (eggGrader.PackingCenterLocation != null)
        {
            eggGrader.PackingCenterLocationId = eggGrader.PackingCenterLocation.Id;
            eggGrader.PackingCenterLocation = null;
        }

        // Opened before any write, so the grader row and every child row commit or roll back
        // together.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();

        try
        {
            // Child lists are taken off the grader before it is saved and reconciled below once it
            // has an Id; a null list becomes empty, which makes its sync delete every stored child
            // of that kind.
            List<EggGraderLayingHouse> eggGraderLayingHouses = eggGrader.LayingHouses ?? [];
            eggGrader.LayingHouses = null;
            
            List<EggGraderEquipment> eggGraderEquipments = eggGrader.EggGraderEquipments ?? [];
            eggGrader.EggGraderEquipments = null;

            List<EggGraderProductMapping> eggGraderProductMappings = eggGrader.EggGraderProductMappings ?? [];
            eggGrader.EggGraderProductMappings = null;

            // A null Id means a new grader; the instance returned by the repository replaces the
            // local variable so its Id reaches the child syncs and the return value.
            if (eggGrader.Id == null)
            {
                eggGrader = await _eggGraderRepository.AddAsync(eggGrader);
            }
            else
            {
                // The stored copy is loaded only to compare its track layout with the incoming
                // one; it is not merged into the update.
                EggGrader eggGraderDb = await _eggGraderRepository.FindByIdAsync(eggGrader.Id.Value) ?? throw new Exception("EggGrader not found");

                // Verify tracks configuration
                var currentZLMapping = EggGraderUtil.ParseZoneLaneMappings(eggGraderDb.NumTracks, eggGraderDb.ZoneLaneMappingStr);
                // Stored and incoming NumTracks/ZoneLaneMappingStr pairs are parsed the same way,
                // so the comparison is between parsed mappings.
                var desiredZLMapping = EggGraderUtil.ParseZoneLaneMappings(eggGrader.NumTracks, eggGrader.ZoneLaneMappingStr);
                // Only a changed layout triggers the production-run check, so other edits to a
                // grader in use still go through; a changed layout on a committed grader throws
                // and the catch below rolls back.
                if (!EggGraderUtil.CompareZoneLaneMappings(currentZLMapping, desiredZLMapping))
                {
                    // Check if the Egg Grader is present in any started production runs
                    if (await _productionRunService.IsEggGraderCommittedAsync(eggGrader.Id.Value))
                    {
                        throw new Exception("Não é possível alterar configuração das pistas/linhas com a classificadora em uso");
                    }
                }

                eggGrader = await _eggGraderRepository.UpdateAsync(eggGrader);
            }

            // Sync egg grader laying houses
            await SyncEggGraderLayingHouses(eggGrader, eggGraderLayingHouses);
            
            // Sync egg grader equipments
            await SyncEggGraderEquipments(eggGrader, eggGraderEquipments);

            // Sync egg grader product mappings
            await SyncEggGraderProductMappings(eggGrader, eggGraderProductMappings);
            
            // Reached only after all three child syncs succeed; the Id returned afterwards is read
            // from the saved instance.
            await transaction.CommitAsync();

            return eggGrader.Id.Value;
        }
        catch
        {
            // Any failure, including the layout and duplicate checks thrown inside the try, undoes
            // every write in this transaction before the exception is rethrown unchanged.
            await transaction.RollbackAsync();

            throw;
        }
    }

    /// <summary>
    /// Reconciles incoming laying houses with those stored for the grader: entries without Id are
    /// inserted, entries with Id updated, and stored rows whose Id is absent from the incoming list
    /// deleted. Example: stored A, B, C and incoming A (with Id) plus D (no Id) gives delete B and
    /// C, add D, update A. Deletes run first, then adds, then updates.
    /// </summary>
    private async Task SyncEggGraderLayingHouses(EggGrader eggGrader, List<EggGraderLayingHouse> eggGraderLayingHouses)
    {
        // Two incoming entries with the same LocationId are rejected before any row is touched;
        // new and existing entries are checked together.
        if (eggGraderLayingHouses.GroupBy(ps => ps.LocationId)
                                 .Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Cannot have duplicate LocationId values for the same EggGrader.");
        }

        // Get records from DB
        List<EggGraderLayingHouse> recordsFromDB = await _eggGraderLayingHouseRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);

        // Records to be added
        List<EggGraderLayingHouse> recordsToAdd = eggGraderLayingHouses.Where(ps => ps.Id == null)
                                                                        .ToList();

        // Records to be updated
        List<EggGraderLayingHouse> recordsToUpdate = eggGraderLayingHouses.Where(ps => ps.Id != null)
                                                                           .ToList();

        // Records to be deleted
        List<EggGraderLayingHouse> recordsToDelete = recordsFromDB.ExceptBy(recordsToUpdate.Select(cps => cps.Id), cps => cps.Id)
                                                                   .ToList();

        // Delete records
        foreach (EggGraderLayingHouse recordToDelete in recordsToDelete)
        {
            await _eggGraderLayingHouseRepository.DeleteAsync(recordToDelete);
        }

        // Add records
        foreach (EggGraderLayingHouse recordToAdd in recordsToAdd)
        {
            // New entries take the grader's Id here, which is the only way they get it when the
            // grader was created in this same save.
            recordToAdd.EggGraderId = eggGrader.Id;

            await SaveEggGraderLayingHouseAsync(recordToAdd);
        }

        // Update records
        foreach (EggGraderLayingHouse recordToUpdate in recordsToUpdate)
        {
            // Updated entries are re-pointed at this grader too, so each is written with this
            // grader's Id whatever EggGraderId it carried.
            recordToUpdate.EggGraderId = eggGrader.Id;

            await SaveEggGraderLayingHouseAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Clears both navigations so only the key columns are written, then inserts or updates
    /// depending on whether Id is null.
    /// </summary>
    private async Task SaveEggGraderLayingHouseAsync(EggGraderLayingHouse eggGraderLayingHouse)
    {
        eggGraderLayingHouse.Location = null;
        eggGraderLayingHouse.EggGrader = null;

        if (eggGraderLayingHouse.Id == null)
        {
            await _eggGraderLayingHouseRepository.AddAsync(eggGraderLayingHouse);
        }
        else
        {
            await _eggGraderLayingHouseRepository.UpdateAsync(eggGraderLayingHouse);
        }
    }

    /// <summary>
    /// Same add/update/delete reconciliation as the laying houses, but with no duplicate check;
    /// each saved equipment then reconciles its own consumables.
    /// </summary>
    private async Task SyncEggGraderEquipments(EggGrader eggGrader, List<EggGraderEquipment> eggGraderEquipments)
    {
        // Get records from DB
        List<EggGraderEquipment> recordsFromDB = await _eggGraderEquipmentRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);

        // Records to be added
        List<EggGraderEquipment> recordsToAdd = eggGraderEquipments.Where(ps => ps.Id == null)
                                                                       .ToList();

        // Records to be updated
        List<EggGraderEquipment> recordsToUpdate = eggGraderEquipments.Where(ps => ps.Id != null)
                                                                        .ToList();

        // Records to be deleted
        List<EggGraderEquipment> recordsToDelete = recordsFromDB.ExceptBy(recordsToUpdate.Select(cps => cps.Id), cps => cps.Id)
                                                                  .ToList();

        // Delete records
        foreach (EggGraderEquipment recordToDelete in recordsToDelete)
        {
            await _eggGraderEquipmentRepository.DeleteAsync(recordToDelete);
        }

        // Add records
        foreach (EggGraderEquipment recordToAdd in recordsToAdd)
        {
            recordToAdd.EggGraderId = eggGrader.Id;

            await SaveEggGraderEquipmentAsync(recordToAdd);
        }

        // Update records
        foreach (EggGraderEquipment recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderId = eggGrader.Id;

            await SaveEggGraderEquipmentAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Detaches the consumables before saving the equipment and syncs them afterwards because the
    /// sync reads eggGraderEquipment.Id; the repository's return value is ignored, so a new
    /// equipment's key must land on this same instance.
    /// </summary>
    private async Task SaveEggGraderEquipmentAsync(EggGraderEquipment eggGraderEquipment)
    {
        eggGraderEquipment.EggGrader = null;

        // A null list is treated as empty, which deletes every stored consumable of this
        // equipment.
        List<EggGraderEquipmentConsumable> eggGraderEquipmentConsumables = eggGraderEquipment.EggGraderEquipmentConsumables ?? [];
        eggGraderEquipment.EggGraderEquipmentConsumables = null;

        if (eggGraderEquipment.Id == null)
        {
            await _eggGraderEquipmentRepository.AddAsync(eggGraderEquipment);
        }
        else
        {
            await _eggGraderEquipmentRepository.UpdateAsync(eggGraderEquipment);
        }

        // Sync egg grader equipment consumables
        await SyncEggGraderEquipmentConsumables(eggGraderEquipment, eggGraderEquipmentConsumables);
    }

    /// <summary>
    /// Reconciles consumables per equipment, keyed on EggGraderEquipmentId, with the same
    /// add/update/delete order as the other syncs; incoming duplicates are not checked.
    /// </summary>
    private async Task SyncEggGraderEquipmentConsumables(EggGraderEquipment eggGraderEquipment, List<EggGraderEquipmentConsumable> eggGraderEquipmentConsumables)
    {
        // Get records from DB
        List<EggGraderEquipmentConsumable> recordsFromDB = await _eggGraderEquipmentConsumableRepository.GetByAsync(x => x.EggGraderEquipmentId, eggGraderEquipment.Id!.Value);

        // Records to be added
        List<EggGraderEquipmentConsumable> recordsToAdd = eggGraderEquipmentConsumables.Where(ps => ps.Id == null)
                                                                                         .ToList();

        // Records to be updated
        List<EggGraderEquipmentConsumable> recordsToUpdate = eggGraderEquipmentConsumables.Where(ps => ps.Id != null)
                                                                                           .ToList();

        // Records to be deleted
        List<EggGraderEquipmentConsumable> recordsToDelete = recordsFromDB.ExceptBy(recordsToUpdate.Select(cps => cps.Id), cps => cps.Id)
                                                                           .ToList();

        // Delete records
        foreach (EggGraderEquipmentConsumable recordToDelete in recordsToDelete)
        {
            await _eggGraderEquipmentConsumableRepository.DeleteAsync(recordToDelete);
        }

        // Add records
        foreach (EggGraderEquipmentConsumable recordToAdd in recordsToAdd)
        {
            // Consumables are attached to the equipment just saved, so those of a new equipment
            // get its freshly assigned Id.
            recordToAdd.EggGraderEquipmentId = eggGraderEquipment.Id;

            await SaveEggGraderEquipmentConsumableAsync(recordToAdd);
        }

        // Update records
        foreach (EggGraderEquipmentConsumable recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderEquipmentId = eggGraderEquipment.Id;

            await SaveEggGraderEquipmentConsumableAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Replaces the Product and UOM objects with their Ids and clears the parent navigation before
    /// choosing insert or update by Id.
    /// </summary>
    private async Task SaveEggGraderEquipmentConsumableAsync(EggGraderEquipmentConsumable eggGraderEquipmentConsumable)
    {
        eggGraderEquipmentConsumable.EggGraderEquipment = null;

        if (eggGraderEquipmentConsumable.Product != null)
        {
            eggGraderEquipmentConsumable.ProductId = eggGraderEquipmentConsumable.Product.Id;
            eggGraderEquipmentConsumable.Product = null;
        }

        if (eggGraderEquipmentConsumable.UOM != null)
        {
            eggGraderEquipmentConsumable.UOMId = eggGraderEquipmentConsumable.UOM.Id;
            eggGraderEquipmentConsumable.UOM = null;
        }

        if (eggGraderEquipmentConsumable.Id == null)
        {
            await _eggGraderEquipmentConsumableRepository.AddAsync(eggGraderEquipmentConsumable);
        }
        else
        {
            await _eggGraderEquipmentConsumableRepository.UpdateAsync(eggGraderEquipmentConsumable);
        }
    }

    /// <summary>
    /// Reconciles product mappings like the laying houses, with uniqueness enforced on ProductId.
    /// </summary>
    private async Task SyncEggGraderProductMappings(EggGrader eggGrader, List<EggGraderProductMapping> eggGraderProductMappings)
    {
        // Duplicates are checked on the ProductId carried by each entry;
        // SaveEggGraderProductMappingAsync may later set ProductId from the Product object, and
        // that value is not part of this check.
        if (eggGraderProductMappings.GroupBy(ps => ps.ProductId)
                                     .Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Cannot have duplicate ProductId values for the same EggGrader.");
        }

        // Get records from DB
        List<EggGraderProductMapping> recordsFromDB = await _eggGraderProductMappingRepository.GetByAsync(x => x.EggGraderId, eggGrader.Id!.Value);

        // Records to be added
        List<EggGraderProductMapping> recordsToAdd = eggGraderProductMappings.Where(ps => ps.Id == null)
                                                                               .ToList();

        // Records to be updated
        List<EggGraderProductMapping> recordsToUpdate = eggGraderProductMappings.Where(ps => ps.Id != null)
                                                                                  .ToList();

        // Records to be deleted
        List<EggGraderProductMapping> recordsToDelete = recordsFromDB.ExceptBy(recordsToUpdate.Select(cps => cps.Id), cps => cps.Id)
                                                                      .ToList();

        // Delete records
        foreach (EggGraderProductMapping recordToDelete in recordsToDelete)
        {
            await _eggGraderProductMappingRepository.DeleteAsync(recordToDelete);
        }

        // Add records
        foreach (EggGraderProductMapping recordToAdd in recordsToAdd)
        {
            recordToAdd.EggGraderId = eggGrader.Id;

            await SaveEggGraderProductMappingAsync(recordToAdd);
        }

        // Update records
        foreach (EggGraderProductMapping recordToUpdate in recordsToUpdate)
        {
            recordToUpdate.EggGraderId = eggGrader.Id;

            await SaveEggGraderProductMappingAsync(recordToUpdate);
        }
    }

    /// <summary>
    /// Flattens the EggGraderProduct and Product navigations into their Id columns, drops the
    /// objects and the parent navigation, then inserts or updates by Id.
    /// </summary>
    private async Task SaveEggGraderProductMappingAsync(EggGraderProductMapping eggGraderProductMapping)
    {        
        eggGraderProductMapping.EggGrader = null;

        if (eggGraderProductMapping.EggGraderProduct != null)
        {
            eggGraderProductMapping.EggGraderProductId = eggGraderProductMapping.EggGraderProduct.Id;
            eggGraderProductMapping.EggGraderProduct = null;
        }

        if (eggGraderProductMapping.Product != null)
        {
            eggGraderProductMapping.ProductId = eggGraderProductMapping.Product.Id;
            eggGraderProductMapping.Product = null;
        }

        if (eggGraderProductMapping.Id == null)
        {
            await _eggGraderProductMappingRepository.AddAsync(eggGraderProductMapping);
        }
        else
        {
            await _eggGraderProductMappingRepository.UpdateAsync(eggGraderProductMapping);
        }
    }

    // Must be singleton to guarantee atomic check-and-save for the same EggGrader
    private static readonly SemaphoreSlim _saveGate = new(1, 1);
    /// <summary>
    /// Loads one unit of a consumable onto the track an equipment sits on: stock of that product
    /// already at the track's virtual location is written off, then the given reference is moved
    /// in. The static gate serializes calls across every service instance and every grader, so
    /// concurrent loads cannot interleave their stock reads and document writes.
    /// </summary>
    public async Task LoadConsumableAsync(Guid eggGraderId, Guid eggGraderEquipmentId, StockLevelReference stockLevelReference)
    {
        // Awaited before the try so that the Release in finally only runs once the gate has
        // actually been taken.
        await _saveGate.WaitAsync();
        
        try 
        {
            // Joins a transaction the caller already opened; only when none exists does it open,
            // commit and roll back its own. A null value in the using declaration disposes
            // nothing.
            using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;

            try
            {
                // The grader is loaded with EggGraderUtil.ProductionRunIncludes so that its
                // equipment list is available for the next lookup; the equipment must belong to
                // this grader or the call throws.
                EggGrader eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId, EggGraderUtil.ProductionRunIncludes) ?? throw new Exception("Classificador não encontrada");
                EggGraderEquipment eggGraderEquipment = eggGrader.EggGraderEquipments?.FirstOrDefault(x => x.Id == eggGraderEquipmentId) ?? throw new Exception("Equipamento não encontrada");
                List<Location> locations = await _locationService.GetVirtualForEggGraderAsync(eggGraderId);
                // Matches the equipment's EggGraderTrack to a virtual location's
                // EggGraderTrackNum; the first match is used.
                Location trackLocation = locations.FirstOrDefault(x => x.EggGraderTrackNum == eggGraderEquipment.EggGraderTrack) ?? throw new Exception("Local virtual não encontrado");
                
                // Retrieves the main production terminal for the current Egg Grader and validates its associated series
                Terminal mainProductionTerminal = await _terminalHelperService.GetMainProductionTerminalAsync(eggGraderId);
                // Every document below is created under this terminal's series, so a terminal
                // without a series stops the load before any stock moves.
                Series terminalSeries = mainProductionTerminal.Series ?? throw new Exception("Série do terminal não encontrada");

                // Remove all quantity from track location
                var inventoryFilter = new InventoryFilter
                {
                    ProductIds = new() { stockLevelReference.ProductId },
                    LocationIds = new() { trackLocation.Id!.Value },
                    IncludeVirtual = true
                };

                // Keeps only levels with Available above zero for the reference's product at the
                // track location, virtual locations included.
                IEnumerable<StockLevel> stockLevels = (await _inventoryService.GetStockLevelsAsync(inventoryFilter, true, true)).Where(x => x.Available > 0);
                foreach (StockLevel stockLevel in stockLevels)
                {
                    // Each level becomes its own document carrying its full Quantity, with
                    // Location.BreakageLossId as the location argument and negative stock allowed.
                    // Example: a level with Quantity 3 and Available 2 yields one document for 3,
                    // while a level with Available 0 yields none.
                    Document loadOutDocument = await _stockMovementHelperService.CreateMSDocumentAsync(
                        terminalSeries,
                        StockLevelReference.FromStockLevel(stockLevel),
                        stockLevel.Quantity,
                        Location.BreakageLossId,
                        allowNegativeStock: true);

                    // Each write-off is saved before the next one is built, inside the same
                    // transaction as the load-in that follows.
                    await _documentService.SaveDocumentAsync(loadOutDocument);
                }

                // Create document for consumable movement to track location
                Document document = await _stockMovementHelperService.CreateMSDocumentAsync(
                    terminalSeries,
                    stockLevelReference,
                    quantity: 1,
                    destinationLocationId: trackLocation.Id!.Value,
                    allowNegativeStock: false);

                // Save the consumable movement to track location
                await _documentService.SaveDocumentAsync(document);
                
                // By this point the single-unit move of the given reference into the track has
                // been saved with allowNegativeStock false, unlike the write-offs; commit only if
                // this method opened the transaction, leaving a joined outer transaction to its
                // owner.
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }
            }
            catch
            {
                // Rolls back only a transaction opened here; when joined to the caller's
                // transaction, the caller receives the rethrown exception and decides the outcome.
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }
        finally
        {
            // Released in finally so a failed load does not leave the gate held and block every
            // later call.
            _saveGate.Release();
        }
    }
}
