/*
 * Country service that adds one lookup to the inherited reads and writes. FindByIso2Async finds a
 * country by its Iso2 value through the repository's FindByAsync, with the usual includes.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBCountryService : DBBaseEntityService<Country>, ICountryService
{
    private readonly ICountryRepository _countryRepository;

    public DBCountryService(AppDbContext dbContext, ICountryRepository countryRepository, IEntityEventStore entityEventStore)
        : base(dbContext, countryRepository, entityEventStore)
    {
        _countryRepository = countryRepository;
    }

    public async Task<Country?> FindByIso2Async(string iso2, string[]? includes = null)
    {
        return await _countryRepository.FindByAsync(c => c.Iso2, iso2, includes);
    }
}
