/*
 * Binds StockTrackingType to DBBaseEntityService with the context, its repository and the event
 * store; it keeps the repository in a field but defines no methods, so IStockTrackingTypeService
 * relies on inherited members.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBStockTrackingTypeService(
        AppDbContext dbContext,
        IStockTrackingTypeRepository stockTrackingTypeRepository,
        IEntityEventStore entityEventStore) : DBBaseEntityService<StockTrackingType>(dbContext, stockTrackingTypeRepository, entityEventStore), IStockTrackingTypeService
    {
        private readonly IStockTrackingTypeRepository _stockTrackingTypeRepository = stockTrackingTypeRepository;
    }
}
