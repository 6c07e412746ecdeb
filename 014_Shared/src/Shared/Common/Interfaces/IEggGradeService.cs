/*
 * Declares one asynchronous read of egg grades as a list; includes defaults to null and
 * includeDeleted to false.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Egg grades.
/// </summary>
public interface IEggGradeService
{
    Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
