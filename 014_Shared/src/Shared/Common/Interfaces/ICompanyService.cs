using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// The company running the installation (a single row).
/// </summary>
public interface ICompanyService
{
    Task<Company?> GetAsync();
    Task<Guid> UpdateAsync(Company company);
}
