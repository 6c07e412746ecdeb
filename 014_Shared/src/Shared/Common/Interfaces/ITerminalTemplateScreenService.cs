/*
 * Read-only contract offering one listing of terminal template screens.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITerminalTemplateScreenService
{
    Task<List<TerminalTemplateScreen>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
