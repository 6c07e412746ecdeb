/*
 * Saves Lot entities and reports when lots were last updated. SaveAsync notes whether the lot is
 * new, calls _saveAsync, and raises a created or updated event depending on that. _saveAsync
 * copies related-entity IDs into the key fields and validates the lot. It then clears the
 * navigation objects and writes the lot, beginning a transaction only when none is already open.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Validators;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBLotService : DBBaseEntityService<Lot, LotFilter>, ILotService
    {
        private readonly ILotRepository _lotRepository;
        /// <summary>
        /// One validator instance is created per service and reused for every save.
        /// </summary>
        private readonly LotValidator _lotValidator = new LotValidator();

        public DBLotService(
            AppDbContext dbContext,
            ILotRepository lotRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, lotRepository, entityEventStore)
        {
            _lotRepository = lotRepository;
        }


        /// <summary>
        /// Passes the filter and the deleted flag straight to the repository.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false)
        {
            return await _lotRepository.GetLastUpdatedAtAsync(filter, includeDeleted);
        }

        public override async Task<Guid> SaveAsync(Lot lot)
        {
            // Read before saving, because the save gives a new lot its Id and would hide that it
            // was new.
            bool isNew = lot.Id == null;
            var result = await _saveAsync(lot);

            if (isNew)
            {
                await _entityEventStore.Raise(new EntityCreatedEvent<Lot, Guid>(result));
            }
            else
            {
                await _entityEventStore.Raise(new EntityUpdatedEvent<Lot, Guid>(result));
            }

            return result;
        }

        private async Task<Guid> _saveAsync(Lot lot)
        {
            // IDs are copied from the navigation objects here, but the objects stay set until
            // after validation so the validator can still see them.
            if (lot.EggProductionSystem != null)
            {
                lot.EggProductionSystemId = lot.EggProductionSystem.Id;
            }

            if (lot.PackingCenterLocation != null)
            {
                lot.PackingCenterLocationId = lot.PackingCenterLocation.Id;
            }

            if (lot.LotType != null)
            {
                lot.LotTypeId = lot.LotType.Id;
            }

            if (lot.Product != null)
            {
                lot.ProductId = lot.Product.Id;
            }

            if (lot.Series != null)
            {
                lot.SeriesId = lot.Series.Id;
            }

            if (lot.TradeLot != null)
            {
                lot.TradeLotId = lot.TradeLot.Id;
            }

            if (lot.ProductionBatch != null)
            {
                lot.ProductionBatchId = lot.ProductionBatch.Id;
            }

            // A failed check throws a plain Exception with the validator's reason before anything
            // is written.
            var lotValidatorResult = _lotValidator.Validate(lot, null);
            if (!lotValidatorResult.IsValid)
            {
                throw new Exception($"Lote inválido: {lotValidatorResult.Reason}");
            }

            // Prepare Lot for save
            lot.EggProductionSystem = null;
            // Cleared only after validation, so the repository receives only key values.
            lot.PackingCenterLocation = null;
            lot.LotType = null;
            lot.Product = null;
            lot.Series = null;
            lot.TradeLot = null;
            lot.ProductionBatch = null;

            // If the context already has an active transaction, none is begun and transaction
            // stays null. Committing or rolling back is then left to whoever opened the outer one.
            var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            // A using block on a null value does nothing on exit, so the reused-transaction case
            // disposes nothing.
            using (transaction)
            {
                try
                {
                    if (lot.Id == null)
                    {
                        lot = await _lotRepository.AddAsync(lot);
                    }
                    else
                    {
                        lot = await _lotRepository.UpdateAsync(lot);
                    }

                    // Commits only a transaction this method began itself.
                    if (transaction != null)
                    {
                        await transaction.CommitAsync();
                    }

                    return lot.Id!.Value;
                }
                catch
                {
                    // Rolls back only its own transaction, and the exception is rethrown either
                    // way.
                    if (transaction != null)
                    {
                        await transaction.RollbackAsync();
                    }
                    throw;
                }
            }
        }

    }
        
}
