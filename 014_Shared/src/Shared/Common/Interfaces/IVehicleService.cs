/*
 * Contract for vehicles. It offers lookup by id or licence plate, full and paged listings, and
 * changes since a timestamp. It also provides ordered first, last, next and previous stepping,
 * add, update, save and delete, and a batch save.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;
using Shared.Common.Common;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IVehicleService
{
    Task<Vehicle> FindByIdAsync(Guid id, string[] includes = null);
    /// <summary>
    /// The licence plate serves as a text lookup key next to the Guid.
    /// </summary>
    Task<Vehicle> FindByLicensePlateAsync(string licensePlate, string[] includes = null);
    Task<List<Vehicle>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null);
    Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false);
    Task<Vehicle> GetFirstAsync(List<OrderCriterion<Vehicle>> orderCriteria = null, string[] includes = null);
    Task<Vehicle> GetLastAsync(List<OrderCriterion<Vehicle>> orderCriteria = null, string[] includes = null);
    Task<Vehicle> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria = null, string[] includes = null);
    /// <summary>
    /// Next and previous move from currentId under the same optional orderCriteria given to first
    /// and last.
    /// </summary>
    Task<Vehicle> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria = null, string[] includes = null);
    Task<Guid> AddAsync(Vehicle vehicle);
    Task<Guid> UpdateAsync(Vehicle vehicle);
    Task<Guid> SaveAsync(Vehicle vehicle);
    /// <summary>
    /// Delete reports a bool, while the single-record write calls return a Guid.
    /// </summary>
    Task<bool> DeleteAsync(Vehicle vehicle);
    /// <summary>
    /// Batch saving returns one SaveManyResult for the whole list.
    /// </summary>
    Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles);
}
