/*
 * Read-only contract offering one listing of terminal types.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITerminalTypeService
{
    Task<List<TerminalType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
