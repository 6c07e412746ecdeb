/*
 * Contract for terminal states. It covers lookup by id, full listing, changes since a timestamp,
 * and separate add, update and save calls that each return a Guid; no delete is declared.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITerminalStateService
{
    Task<TerminalState> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<TerminalState>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<Guid> AddAsync(TerminalState terminalState);
    Task<Guid> UpdateAsync(TerminalState terminalState);
    Task<Guid> SaveAsync(TerminalState terminalState);
}
