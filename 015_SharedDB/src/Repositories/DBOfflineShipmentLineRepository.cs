/*
 * Repository for OfflineShipmentLine rows that sets no search fields and adds nothing to the
 * inherited base.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBOfflineShipmentLineRepository : DBBaseEntityRepository<OfflineShipmentLine>, IOfflineShipmentLineRepository
{
    public DBOfflineShipmentLineRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
