/*
 * Serves egg producer sites through the filtered generic entity service and adds a lookup by code.
 * Before each add or update, any loaded Supplier or EggProductionSystem object is reduced to its
 * id, so only the foreign key values reach the base save.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEggProducerSiteService : DBBaseEntityService<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteService
{
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;

    public DBEggProducerSiteService(AppDbContext dbContext, IEggProducerSiteRepository eggProducerSiteRepository, IEntityEventStore entityEventStore)
        : base(dbContext, eggProducerSiteRepository, entityEventStore)
    {
        _eggProducerSiteRepository = eggProducerSiteRepository;
    }

    public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
    {
        // Matches the Code property against the given value through the repository's generic
        // FindByAsync.
        return await _eggProducerSiteRepository.FindByAsync(x => x.Code, code, includes);
    }

    public override async Task<Guid> AddAsync(EggProducerSite eggProducerSite)
    {
        ClearNavigations(eggProducerSite);
        return await base.AddAsync(eggProducerSite);
    }

    public override async Task<Guid> UpdateAsync(EggProducerSite eggProducerSite)
    {
        ClearNavigations(eggProducerSite);
        return await base.UpdateAsync(eggProducerSite);
    }

    /// <summary>
    /// A null navigation leaves its id untouched; a site carrying a Supplier object with id S ends
    /// with SupplierId = S and Supplier = null.
    /// </summary>
    private static void ClearNavigations(EggProducerSite eggProducerSite)
    {
        if (eggProducerSite.Supplier != null)
        {
            eggProducerSite.SupplierId = eggProducerSite.Supplier.Id;
            eggProducerSite.Supplier = null;
        }
        if (eggProducerSite.EggProductionSystem != null)
        {
            eggProducerSite.EggProductionSystemId = eggProducerSite.EggProductionSystem.Id;
            eggProducerSite.EggProductionSystem = null;
        }
    }
}
