/*
 * Read-only contract offering one listing of terminal screens.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITerminalScreenService
{
    Task<List<TerminalScreen>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
