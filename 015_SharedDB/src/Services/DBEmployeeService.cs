/*
 * Serves employees through the generic DB entity service and adds a lookup by Code. The employee
 * repository is kept in its own field as well as handed to the base, so the lookup can call it
 * directly.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBEmployeeService : DBBaseEntityService<Employee>, IEmployeeService
{
    private readonly IEmployeeRepository _employeeRepository;

    public DBEmployeeService(AppDbContext dbContext, IEmployeeRepository employeeRepository, IEntityEventStore entityEventStore)
        : base(dbContext, employeeRepository, entityEventStore)
    {
        _employeeRepository = employeeRepository;
    }

    public async Task<Employee?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _employeeRepository.FindByAsync(e => e.Code, code, includes);
    }
}
