/*
 * Manages EggGraderProduct records. GetByEggGraderIdAsync lists the products of one egg grader.
 * AddAsync and UpdateAsync share _saveAsync, which inserts or updates inside a database
 * transaction and returns the id. Each public save raises its created or updated entity event only
 * after the commit succeeds.
 */
using Data.Context.DbContexts;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggGraderProductService : DBBaseEntityService<EggGraderProduct>, IEggGraderProductService
    {
        private readonly IEggGraderProductRepository _eggGraderProductRepository;
        
        public DBEggGraderProductService(AppDbContext dbContext, IEggGraderProductRepository productRepository, IEntityEventStore entityEventStore) : base(dbContext, productRepository, entityEventStore)
        {
            _eggGraderProductRepository = productRepository;
        }

        /// <summary>
        /// Passes the EggGraderId selector and value to the repository's GetByAsync; includes is
        /// forwarded to name the related data to load.
        /// </summary>
        public async Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            return await _eggGraderProductRepository.GetByAsync(e => e.EggGraderId, eggGraderId, includes);
        }

        public override async Task<Guid> AddAsync(EggGraderProduct eggGraderProduct)
        {
            var id = await _saveAsync(eggGraderProduct);
            await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(id));
            return id;
        }

        public override async Task<Guid> UpdateAsync(EggGraderProduct eggGraderProduct)
        {
            var id = await _saveAsync(eggGraderProduct);
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(id));
            return id;
        }

        /// <summary>
        /// Unlike the driver save, this does not touch navigation properties, so anything attached
        /// to the product goes to the repository as is. A missing Id selects insert and a present
        /// one selects update, whichever public method called.
        /// </summary>
        private async Task<Guid> _saveAsync(EggGraderProduct eggGraderProduct)
        {
            using var transaction = await _dbContext.Database.BeginTransactionAsync();

            try
            {
                if (! eggGraderProduct.Id.HasValue)
                {
                    eggGraderProduct = await _eggGraderProductRepository.AddAsync(eggGraderProduct);
                }
                else
                {
                    eggGraderProduct = await _eggGraderProductRepository.UpdateAsync(eggGraderProduct);
                }

                await transaction.CommitAsync();
                return eggGraderProduct.Id!.Value;
            }
            catch
            {
                // Covers failures in either repository call or in the commit. The exception is
                // rethrown so the wrapping AddAsync or UpdateAsync raises no event.
                await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
