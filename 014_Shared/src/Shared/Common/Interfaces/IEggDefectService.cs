/*
 * Declares one asynchronous read of egg defects as a list, taking optional includes and an
 * includeDeleted flag that defaults to false.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Egg defects.
/// </summary>
public interface IEggDefectService
{
    Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
}
