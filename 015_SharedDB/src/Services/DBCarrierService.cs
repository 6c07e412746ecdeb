/*
 * Carrier service that inherits the filtered reads and all writes, and adds two single-carrier
 * lookups. One lookup matches on Code and the other on VatNumber. Both are answered by the carrier
 * repository's FindByAsync on that property, with the same includes handling as the other reads.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBCarrierService : DBBaseEntityService<Carrier, CarrierFilter>, ICarrierService
{
    private readonly ICarrierRepository _carrierRepository;

    public DBCarrierService(AppDbContext dbContext, ICarrierRepository carrierRepository, IEntityEventStore entityEventStore)
        : base(dbContext, carrierRepository, entityEventStore)
    {
        _carrierRepository = carrierRepository;
    }

    public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(c => c.Code, code, includes);
    }

    public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _carrierRepository.FindByAsync(c => c.VatNumber, vatNumber, includes);
    }
}
