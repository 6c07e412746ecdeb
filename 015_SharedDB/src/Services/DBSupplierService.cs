/*
 * Saves suppliers along with their egg producer site links and supplier product types. The
 * supplier is validated first, then everything is written inside one database transaction.
 * SaveAsync wraps the private save routine and raises a created or updated event only after that
 * routine has committed. The routine takes the child collections off the supplier, adds or updates
 * the supplier row, then reconciles each collection against what is stored. Any failure rolls the
 * whole transaction back and rethrows.
 */
using Shared.DB.Validators;
using Shared.Common.Validators;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.DB.Services
{
    public class DBSupplierService : DBBaseEntityService<Supplier, SupplierFilter>, ISupplierService
    {
        private readonly SupplierValidator _supplierValidator = new();
        private readonly DBSupplierValidator _dbSupplierValidator;
        private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
        private readonly ISupplierRepository _supplierRepository;
        private readonly ISupplierProductTypeRepository _supplierProductTypeRepository;

        public DBSupplierService(AppDbContext dbContext, DBSupplierValidator dbSupplierValidator, IEggProducerSiteRepository eggProducerSiteRepository, ISupplierRepository supplierRepository, ISupplierProductTypeRepository supplierProductTypeRepository, IEntityEventStore entityEventStore) : base(dbContext, supplierRepository, entityEventStore)
        {
            _dbSupplierValidator = dbSupplierValidator;
            _eggProducerSiteRepository = eggProducerSiteRepository;
            _supplierRepository = supplierRepository;
            _supplierProductTypeRepository = supplierProductTypeRepository;
        }

        public async Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _supplierRepository.FindByAsync(c => c.Code, code, includes);
        }

        public override async Task<Guid> SaveAsync(Supplier supplier)
        {
            // Create versus update is decided from the incoming object before the save, using the
            // same Id test the save itself uses.
            var isNew = !supplier.Id.HasValue;
            var result = await _saveAsync(supplier);
            // If the save throws, no event is raised.
            if (isNew) await _entityEventStore.Raise(new EntityCreatedEvent<Supplier, Guid>(result));
            else await _entityEventStore.Raise(new EntityUpdatedEvent<Supplier, Guid>(result));
            return result;
        }

        private async Task<Guid> _saveAsync(Supplier supplier)
        {
            // Both checks run before any transaction opens: the static SupplierValidator checks
            // the object, then the database-backed validator runs; either failure throws a plain
            // Exception carrying its Reason.
            var supplierValidationResult = SupplierValidator.Validate(supplier);
            if (!supplierValidationResult.IsValid)
            {
                throw new Exception($"Fornecedor inválido: {supplierValidationResult.Reason}");
            }

            var dbValidationResult = await _dbSupplierValidator.Validate(supplier);
            if (!dbValidationResult.IsValid)
            {
                throw new Exception($"Fornecedor inválido: {dbValidationResult.Reason}");
            }

            // Swaps the Country object for its key, so only CountryId carries the link; the
            // caller's object is left with Country null.
            if (supplier.Country != null)
            {
                supplier.CountryId = supplier.Country.Id;
                supplier.Country = null;
            }

            using IDbContextTransaction transaction = await _dbContext.Database.BeginTransactionAsync();
            try
            {
                // The collections are detached so the supplier row is written on its own, and each
                // collection is then reconciled once the supplier has an Id. A null collection
                // counts as empty, so all existing links are removed; the caller's object keeps
                // these properties null.
                var eggProducerSites = supplier.EggProducerSites ?? new();
                supplier.EggProducerSites = null;
                var supplierProductTypes = supplier.SupplierProductTypes ?? new();
                supplier.SupplierProductTypes = null;

                // The repository result replaces the local reference, and its Id feeds both sync
                // steps and the return value.
                if (!supplier.Id.HasValue) supplier = await _supplierRepository.AddAsync(supplier);
                else supplier = await _supplierRepository.UpdateAsync(supplier);

                await SyncEggProducerSitesAsync(supplier, eggProducerSites);
                await SyncSupplierProductTypes(supplier, supplierProductTypes);
                await transaction.CommitAsync();
                return supplier.Id!.Value;
            }
            catch
            {
                // Undoes the supplier write and every child change so far, including when the
                // duplicate product type check throws.
                await transaction.RollbackAsync();
                throw;
            }
        }

        /// <summary>
        /// Matches sites by Id only; other fields on incoming sites are not written, and sites
        /// without an Id are ignored. Example: linked {A,B}, incoming {B,C} unlinks A (SupplierId
        /// null, row kept), links C and leaves B alone.
        /// </summary>
        private async Task SyncEggProducerSitesAsync(Supplier supplier, List<EggProducerSite> eggProducerSites)
        {
            var supplierId = supplier.Id!.Value;
            var currentSites = (await _eggProducerSiteRepository.GetByAsync(x => x.SupplierId, supplierId)).ToList();
            var incomingIds = eggProducerSites.Where(x => x.Id != null).Select(x => x.Id!.Value).ToHashSet();
            var currentIds = currentSites.Select(x => x.Id!.Value).ToHashSet();
            var idsToUnassign = currentSites.Where(x => !incomingIds.Contains(x.Id!.Value)).ToList();
            var idsToAssign = incomingIds.Where(id => !currentIds.Contains(id)).ToList();

            foreach (var site in idsToUnassign)
            {
                site.SupplierId = null;
                await _eggProducerSiteRepository.UpdateAsync(site);
            }

            foreach (var idToAssign in idsToAssign)
            {
                // An incoming Id with no stored site is skipped.
                var site = await _eggProducerSiteRepository.FindByIdAsync(idToAssign);
                if (site != null)
                {
                    site.SupplierId = supplierId;
                    await _eggProducerSiteRepository.UpdateAsync(site);
                }
            }
        }

        private async Task SyncSupplierProductTypes(Supplier supplier, List<SupplierProductType> supplierProductTypes)
        {
            // Rejects two incoming entries with the same ProductTypeId before anything changes.
            if (supplierProductTypes.GroupBy(ps => ps.ProductTypeId).Any(g => g.Count() > 1))
            {
                throw new InvalidOperationException(
                    "Cannot have duplicate ProductTypeId values for the same SupplierProductType.");
            }

            var currentRecords = await _supplierProductTypeRepository.GetByAsync(x => x.SupplierId, supplier.Id!.Value);

            var recordsToAdd = supplierProductTypes.Where(ps => ps.Id == null).ToList();
            var recordsToUpdate = supplierProductTypes.Where(ps => ps.Id != null).ToList();
            // Example: stored Ids {1,2}, incoming [{Id 2},{Id null}] deletes 1, updates 2 and adds
            // one row.
            var recordsToDelete = currentRecords.ExceptBy(recordsToUpdate.Select(ps => ps.Id), cps => cps.Id).ToList();

            foreach (var recordToDelete in recordsToDelete)
            {
                await _supplierProductTypeRepository.DeleteAsync(recordToDelete);
            }

            foreach (var recordToAdd in recordsToAdd)
            {
                // Every incoming record gets this supplier's Id, whatever it held.
                recordToAdd.SupplierId = supplier.Id;
                await SaveSupplierProductTypeAsync(recordToAdd);
            }

            foreach (var recordToUpdate in recordsToUpdate)
            {
                recordToUpdate.SupplierId = supplier.Id;
                await SaveSupplierProductTypeAsync(recordToUpdate);
            }
        }

        /// <summary>
        /// Picks add or update by whether Id is set and opens no transaction of its own.
        /// </summary>
        public async Task SaveSupplierProductTypeAsync(SupplierProductType supplierProductType)
        {
            if (supplierProductType.Id == null)
            {
                await _supplierProductTypeRepository.AddAsync(supplierProductType);
            }
            else
            {
                await _supplierProductTypeRepository.UpdateAsync(supplierProductType);
            }
        }
    }
}
