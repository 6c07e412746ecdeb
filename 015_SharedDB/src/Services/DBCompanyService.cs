/*
 * Keeps the company record. GetAsync reads the first company row. UpdateAsync turns an update
 * without an Id into an update of that row, or into an add when no row exists yet, so callers need
 * not know the row's Id.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// The one company row of the installation: read it, or save it (created on the first save).
/// </summary>
public class DBCompanyService : DBBaseEntityService<Company>, ICompanyService
{
    private readonly ICompanyRepository _companyRepository;

    public DBCompanyService(AppDbContext dbContext, ICompanyRepository companyRepository, IEntityEventStore entityEventStore)
        : base(dbContext, companyRepository, entityEventStore)
    {
        _companyRepository = companyRepository;
    }

    public async Task<Company?> GetAsync()
    {
        // Takes whichever row GetAllAsync returns first, and gives null when there are no rows.
        return (await _companyRepository.GetAllAsync()).FirstOrDefault();
    }

    public override async Task<Guid> UpdateAsync(Company company)
    {
        // SaveAsync sends an entity with no Id to AddAsync, so this branch runs only when
        // UpdateAsync is called directly.
        if (company.Id == null)
        {
            var current = await GetAsync();
            if (current == null)
            {
                // The add raises the created event, and the base update below raises the updated
                // event.
                return await AddAsync(company);
            }
            company.Id = current.Id;
        }
        return await base.UpdateAsync(company);
    }
}
