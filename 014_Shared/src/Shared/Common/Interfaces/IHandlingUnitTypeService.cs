/*
 * Declares the asynchronous contract for HandlingUnitType records. It covers lookup by Guid,
 * listing, change tracking since a DateTime, paging with optional search text, ordered navigation,
 * and writes through Add, Update, Save and Delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IHandlingUnitTypeService
{
    /// <summary>
    /// FindByIdAsync declares a nullable result, so a lookup by id may come back as null.
    /// </summary>
    Task<HandlingUnitType?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<bool> DeleteAsync(HandlingUnitType entity);
    /// <summary>
    /// All four navigation methods take the same optional OrderCriterion list. First and Last are
    /// declared non-nullable, while Next and Previous step from currentId and may return null.
    /// </summary>
    Task<HandlingUnitType> GetFirstAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType> GetLastAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<HandlingUnitType?> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(HandlingUnitType entity);
    Task<Guid> UpdateAsync(HandlingUnitType entity);
    Task<Guid> SaveAsync(HandlingUnitType entity);
}
