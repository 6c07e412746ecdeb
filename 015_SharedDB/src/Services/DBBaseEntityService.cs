/*
 * Provides the read and write operations that entity services inherit, each service working over
 * one repository. Reads forward their arguments to the repository unchanged. AddAsync, UpdateAsync
 * and DeleteAsync write through the repository and then raise an event carrying the entity's Id.
 * SaveAsync and SaveManyAsync are built on the virtual AddAsync and UpdateAsync, so a subclass
 * that overrides those also changes what these two do. The second class keeps the same repository
 * under its filtered interface and adds read overloads that take a filter object.
 */
using Data.Context.DbContexts;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// The common service over one repository: reads pass through, and every write raises the
/// matching entity event (created, updated, deleted) through IEntityEventStore so that connected
/// clients refresh. Subclasses override AddAsync/UpdateAsync/SaveAsync for their own saving.
/// </summary>
public class DBBaseEntityService<T> where T : BaseDbEntity
{
    /// <summary>
    /// Subclasses use the context to open transactions and to run queries directly.
    /// </summary>
    protected readonly AppDbContext _dbContext;
    protected readonly IBaseEntityRepository<T> _repository;
    /// <summary>
    /// Receives the created, updated and deleted events raised after each write.
    /// </summary>
    protected readonly IEntityEventStore _entityEventStore;

    public DBBaseEntityService(AppDbContext dbContext, IBaseEntityRepository<T> repository, IEntityEventStore entityEventStore)
    {
        _dbContext = dbContext;
        _repository = repository;
        _entityEventStore = entityEventStore;
    }

    #region Reads

    /// <summary>
    /// Each read below passes its arguments to the repository as given and opens no transaction and
    /// raises no event.
    /// </summary>
    public virtual async Task<T?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _repository.FindByIdAsync(id, includes);

    public virtual async Task<List<T>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
        => await _repository.GetByIdsAsync(ids, includes);

    public virtual async Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _repository.GetAllAsync(includes, includeDeleted);

    public virtual async Task<int> GetCountAsync(bool includeDeleted = false)
        => await _repository.GetCountAsync(includeDeleted);

    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(bool includeDeleted = false)
        => await _repository.GetLastUpdatedAtAsync(includeDeleted);

    public virtual async Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        => await _repository.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public virtual async Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        => await _repository.GetPaginatedAsync(pageNumber, pageSize, search, includes);

    public virtual async Task<T?> GetFirstAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _repository.GetFirstAsync(orderCriteria, includes);

    public virtual async Task<T?> GetLastAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _repository.GetLastAsync(orderCriteria, includes);

    public virtual async Task<T?> GetNextAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _repository.GetNextAsync(currentId, orderCriteria, includes);

    public virtual async Task<T?> GetPreviousAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _repository.GetPreviousAsync(currentId, orderCriteria, includes);

    #endregion

    #region Writes

    public virtual async Task<Guid> AddAsync(T entity)
    {
        // The Id is read from the entity the repository returns. The ! relies on the repository
        // having assigned one.
        var saved = await _repository.AddAsync(entity);
        var id = saved.Id!.Value;
        // The event is raised only once the repository call has returned, so a write that throws
        // raises nothing.
        await _entityEventStore.Raise(new EntityCreatedEvent<T, Guid>(id));
        return id;
    }

    public virtual async Task<Guid> UpdateAsync(T entity)
    {
        var saved = await _repository.UpdateAsync(entity);
        var id = saved.Id!.Value;
        await _entityEventStore.Raise(new EntityUpdatedEvent<T, Guid>(id));
        return id;
    }

    /// <summary>
    /// Adds a new entity (no Id yet) or updates a stored one.
    /// </summary>
    public virtual async Task<Guid> SaveAsync(T entity)
    {
        // Through virtual dispatch a subclass's override runs here. For example, DBBOMService's
        // AddAsync and UpdateAsync save the bill's lines as well.
        return entity.Id == null ? await AddAsync(entity) : await UpdateAsync(entity);
    }

    public virtual async Task<bool> DeleteAsync(T entity)
    {
        // The deleted event follows only when the repository reports true. A false result returns
        // without an event.
        var deleted = await _repository.DeleteAsync(entity);
        if (deleted)
        {
            await _entityEventStore.Raise(new EntityDeletedEvent<T, Guid>(entity.Id!.Value));
        }
        return deleted;
    }

    /// <summary>
    /// Saves each entity through SaveAsync (imports); a failing row does not stop the others, its
    /// error is reported in the result.
    /// </summary>
    public virtual async Task<SaveManyResult> SaveManyAsync(List<T> entities)
    {
        var createdIds = new List<Guid>();
        var updatedIds = new List<Guid>();
        var errors = new List<object>();

        foreach (var entity in entities)
        {
            // Newness is taken before the save, so a row counts as created exactly when it arrived
            // without an Id, whatever the save does to the entity.
            bool isNew = entity.Id == null;
            try
            {
                // Each row goes through SaveAsync separately, so overrides of AddAsync or
                // UpdateAsync apply to every row.
                var id = await SaveAsync(entity);
                (isNew ? createdIds : updatedIds).Add(id);
            }
            catch (Exception ex)
            {
                // Only the innermost exception's message is kept. One bad row becomes one string
                // in errors and the loop goes on to the next row.
                errors.Add(ex.GetBaseException().Message);
            }
        }

        return SaveManyResultFactory.Create(createdIds, updatedIds, errors);
    }

    /// <summary>
    /// Stores rows sent by a terminal under their own Ids (insert or update) and raises updates.
    /// </summary>
    public virtual async Task SyncManyAsync(List<T> entities)
    {
        // All rows are written in one repository call before any event is raised.
        await _repository.SyncManyAsync(entities);
        // One updated event is raised per distinct non-null Id, also for rows that were inserted,
        // and rows without an Id raise nothing. Example: Ids X, X and null raise a single event
        // for X.
        foreach (var id in entities.Where(e => e.Id != null).Select(e => e.Id!.Value).Distinct())
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<T, Guid>(id));
        }
    }

    #endregion
}

/// <summary>
/// The common service of an entity that has a filter type: the list, count, paging and
/// navigation reads also take the filter.
/// </summary>
public class DBBaseEntityService<T, TFilter> : DBBaseEntityService<T>
    where T : BaseDbEntity
    where TFilter : class
{
    /// <summary>
    /// Holds the same repository object as _repository, typed with the filter so the overloads
    /// below can reach its filtered methods.
    /// </summary>
    protected readonly IBaseEntityRepository<T, TFilter> _filterRepository;

    public DBBaseEntityService(AppDbContext dbContext, IBaseEntityRepository<T, TFilter> repository, IEntityEventStore entityEventStore)
        : base(dbContext, repository, entityEventStore)
    {
        _filterRepository = repository;
    }

    /// <summary>
    /// These are new overloads, not overrides, so the unfiltered base reads remain callable. A null
    /// filter is passed to the repository as null.
    /// </summary>
    public virtual async Task<List<T>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _filterRepository.GetAllAsync(search, filter, includes, includeDeleted);

    public virtual async Task<int> GetCountAsync(TFilter? filter, bool includeDeleted = false)
        => await _filterRepository.GetCountAsync(filter, includeDeleted);

    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter, bool includeDeleted = false)
        => await _filterRepository.GetLastUpdatedAtAsync(filter, includeDeleted);

    public virtual async Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _filterRepository.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);

    public virtual async Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, TFilter? filter, string[]? includes = null)
        => await _filterRepository.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);

    /// <summary>
    /// This overload also takes order criteria. The repository expects includes before
    /// orderCriteria, and the arguments are passed in that order.
    /// </summary>
    public virtual async Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, TFilter? filter, List<OrderCriterion<T>>? orderCriteria, string[]? includes = null)
        => await _filterRepository.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes, orderCriteria);

    public virtual async Task<T?> GetFirstAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _filterRepository.GetFirstAsync(filter, orderCriteria, includes);

    public virtual async Task<T?> GetLastAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _filterRepository.GetLastAsync(filter, orderCriteria, includes);

    public virtual async Task<T?> GetNextAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _filterRepository.GetNextAsync(currentId, filter, orderCriteria, includes);

    public virtual async Task<T?> GetPreviousAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => await _filterRepository.GetPreviousAsync(currentId, filter, orderCriteria, includes);
}
