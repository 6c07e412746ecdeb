/*
 * Declares asynchronous operations on egg grader products: reading all of them or those of one egg
 * grader id, saving one and getting back a Guid, deleting one and getting back a bool, and saving
 * a whole list into a SaveManyResult.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Products of the egg graders.
/// </summary>
public interface IEggGraderProductService
{
    Task<List<EggGraderProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct);
    Task<bool> DeleteAsync(EggGraderProduct eggGraderProduct);
    Task<SaveManyResult> SaveManyAsync(List<EggGraderProduct> eggGraderProducts);
}
