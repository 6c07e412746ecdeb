/*
 * Manages unit-of-measure records. AddAsync and UpdateAsync both route through _saveAsync and then
 * raise a created or updated event with the saved id. _saveAsync rejects null and replaces loaded
 * BaseUom and Category navigations with their foreign key ids. It then writes through the UOM
 * repository inside a transaction that it opens only when none is active. GetSystemBaseUnitAsync
 * picks the unit flagged as the system base unit.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBUOMService : DBBaseEntityService<UOM, UomFilter>, IUOMService
    {
        private readonly IUOMRepository _uomRepository;

        public DBUOMService(
            AppDbContext dbContext,
            IUOMRepository uomRepository,
            IEntityEventStore entityEventStore
        ) : base(
                dbContext,
                uomRepository,
                entityEventStore
            )
        {
            _uomRepository = uomRepository;
        }

        public async Task<UOM> GetSystemBaseUnitAsync(string[]? includes = null)
        {
            // Loads every UOM and filters in memory. First throws InvalidOperationException when
            // no unit has IsSystemBaseUnit set.
            return (await GetAllAsync()).First(u => u.IsSystemBaseUnit);
        }


        /// <summary>
        /// Whether the repository adds or updates is decided by Id inside _saveAsync, not by which
        /// of these two methods was called. Only the event type differs.
        /// </summary>
        public override async Task<Guid> AddAsync(UOM uom)
        {
            Guid result = await _saveAsync(uom);
            await _entityEventStore.Raise(new EntityCreatedEvent<UOM, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(UOM uom)
        {
            Guid result = await _saveAsync(uom);
            await _entityEventStore.Raise(new EntityUpdatedEvent<UOM, Guid>(result));
            return result;
        }


        private async Task<Guid> _saveAsync(UOM uom)
        {
            if (uom == null)
            {
                throw new ArgumentNullException(nameof(uom));
            }

            // Handle foreign key cleanup:
            // 1. If BaseUom navigation is loaded, extract its ID and clear navigation.
            if (uom.BaseUom != null)
            {
                // Copying the id and nulling the navigation leaves only the foreign key to be
                // written. For example, a UOM whose loaded BaseUom has Id X is saved with
                // BaseUomId X and no BaseUom object.
                uom.BaseUomId = uom.BaseUom.Id;
                uom.BaseUom = null;
            }

            // 2. If Category navigation is loaded, extract its ID and clear navigation.
            if (uom.Category != null)
            {
                // Same reduction for Category: any CategoryId already set is overwritten by the
                // loaded category's Id.
                uom.CategoryId = uom.Category.Id;
                uom.Category = null;
            }

            // If no transaction is active, start one
            using var transaction = this._dbContext.Database.CurrentTransaction == null
                ? await this._dbContext.Database.BeginTransactionAsync()
                : null; // No need to manage the transaction if one already exists

            try
            {
                if (uom.Id == null)
                {
                    uom = await _uomRepository.AddAsync(uom);
                }
                else
                {
                    uom = await _uomRepository.UpdateAsync(uom);
                }

                
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                // Id comes from the entity the repository returned and must be set by then.
                return uom.Id.Value;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }
                throw;
            }
        }
    }
}
