/*
 * Contract for trade lots: list, page, find by id or code, and save. It declares no delete, update
 * or changes-since member.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITradeLotService
{
    Task<List<TradeLot>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<TradeLot> FindByIdAsync(Guid id, string[] includes = null);
    Task<TradeLot> FindByCodeAsync(string code, string[] includes = null);
    Task<Guid> SaveAsync(TradeLot tradeLot);
}
