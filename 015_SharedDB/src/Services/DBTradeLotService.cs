/*
 * Persists TradeLot entities through the trade lot repository and announces each save on the
 * entity event store. SaveAsync records whether the lot is new and then delegates to _saveAsync.
 * _saveAsync writes inside a transaction that it opens only when none is active. SaveAsync then
 * raises a created or updated event carrying the saved id. FindByCodeAsync looks a lot up by its
 * Code.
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
    public class DBTradeLotService : DBBaseEntityService<TradeLot>, ITradeLotService
    {
        private readonly ITradeLotRepository _tradeLotRepository;


        public DBTradeLotService(
            AppDbContext dbContext,
            ITradeLotRepository tradeLotRepository,
            IEntityEventStore entityEventStore
        ) : base(
                dbContext,
                tradeLotRepository,
                entityEventStore
            ) => _tradeLotRepository = tradeLotRepository;


        /// <summary>
        /// Matches the Code property against code and passes includes through to the repository.
        /// </summary>
        public async Task<TradeLot> FindByCodeAsync(string code, string[]? includes = null) =>
            await _tradeLotRepository.FindByAsync(x => x.Code, code, includes);

        public override async Task<Guid> SaveAsync(TradeLot tradeLot)
        {
            // Captured before saving because, after the add path, Id is expected to be set, and
            // the lot would then look like an existing one.
            bool isNew = !tradeLot.Id.HasValue;
            Guid result = await _saveAsync(tradeLot);
            // The event is raised only after _saveAsync returns. When this call opened the
            // transaction, the event follows the commit. Inside an outer transaction it fires
            // before that transaction commits.
            if (isNew)
            {
                await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(result));
            }
            else
            {
                await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(result));
            }
            return result;
        }

        /// <summary>
        /// An already active transaction is left alone, so commit and rollback here happen only for
        /// a transaction this method opened. On failure the exception is rethrown after any
        /// rollback.
        /// </summary>
        private async Task<Guid> _saveAsync(TradeLot tradeLot)
        {
            // If no transaction is active, start one
            using var transaction = this._dbContext.Database.CurrentTransaction == null
                ? await this._dbContext.Database.BeginTransactionAsync()
                : null; // No need to manage the transaction if one already exists

            try
            {
                if (tradeLot.Id == null)
                {
                    tradeLot = await _tradeLotRepository.AddAsync(tradeLot);
                }
                else
                {
                    tradeLot = await _tradeLotRepository.UpdateAsync(tradeLot);
                }
                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }
                // Reads Id from the entity the repository returned, using .Value, so the
                // repository must have set it by this point.
                return tradeLot.Id.Value;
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
