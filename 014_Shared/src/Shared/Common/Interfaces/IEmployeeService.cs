/*
 * Declares the asynchronous contract for Employee records. It covers lookup by Guid or code,
 * listing, paging, change tracking since a DateTime, and navigation ordered by OrderCriterion
 * lists. Writes go through Add, Update, Save, SaveMany and Delete.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEmployeeService
{
    /// <summary>
    /// Both Find methods declare a nullable Employee, so a lookup by id or code may yield null.
    /// </summary>
    Task<Employee?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<Employee?> FindByCodeAsync(string code, string[]? includes = null);
    Task<List<Employee>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<List<Employee>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Employee>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null);
    Task<Employee> GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Employee> GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Employee?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Employee employee);
    Task<Guid> UpdateAsync(Employee employee);
    Task<Guid> SaveAsync(Employee employee);
    /// <summary>
    /// SaveManyAsync takes the whole list in one call and reports the outcome as one
    /// SaveManyResult, not as a Guid per employee.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Employee> employees);
    Task<bool> DeleteAsync(Employee employee);
}
