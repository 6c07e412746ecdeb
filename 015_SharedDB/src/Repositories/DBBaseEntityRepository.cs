/*
 * Builds LINQ queries over one entity set of AppDbContext and runs them with EF Core's async
 * operators. Most reads start from Query, which sets tracking and drops soft-deleted rows. Search,
 * filters, includes and order are added on top of it, and results read with includes go through
 * PrepareResult to prune deleted children. Writes never attach the caller's object: Attach copies
 * its scalar values onto a fresh instance, and SaveAndDetachAsync saves and copies Id and
 * timestamps back. The change tracker is cleared after every save, so no entity stays tracked
 * between calls, and the two-parameter subclass passes a filter object through ApplyFilters into
 * each read.
 */
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;

namespace Shared.DB.Repositories;

/// <summary>
/// Generic data access on one entity set of AppDbContext. Reads are untracked and leave out
/// soft-deleted rows unless asked; writes touch only the given row (navigations are never
/// written through), and Delete is a soft delete (IsDeleted = true).
/// Subclasses set SearchFields (free-text search) and DefaultOrder, and may override ApplyFilters.
/// </summary>
public class DBBaseEntityRepository<T> : IBaseEntityRepository<T> where T : BaseDbEntity
{
    /// <summary>
    /// Shared with subclasses; used to save and to reach the change tracker, which the write path
    /// clears after each save.
    /// </summary>
    protected readonly AppDbContext _dbContext;
    /// <summary>
    /// The context's set for T, the root of every query and existence check below.
    /// </summary>
    protected readonly DbSet<T> _dbSet;

    /// <summary>
    /// Columns matched by the free-text search of GetAll/GetPaginated.
    /// </summary>
    protected virtual Expression<Func<T, object>>[] SearchFields { get; init; } = [];

    /// <summary>
    /// Order used when a caller gives none.
    /// </summary>
    protected List<OrderCriterion<T>> DefaultOrder { get; set; } = [];

    public DBBaseEntityRepository(AppDbContext dbContext)
    {
        _dbContext = dbContext;
        _dbSet = dbContext.Set<T>();
    }

    #region Query building

    protected IQueryable<T> Query(bool includeDeleted = false, bool isTracking = false)
    {
        // Tracking is off unless asked for, so returned entities are detached from the context;
        // isTracking only comes from BuildQuery callers.
        IQueryable<T> query = isTracking ? _dbSet.AsTracking() : _dbSet.AsNoTracking();
        if (!includeDeleted)
        {
            query = query.Where(e => !e.IsDeleted);
        }
        return query;
    }

    protected static IQueryable<T> ApplyIncludes(IQueryable<T> query, string[]? includes)
    {
        if (includes == null) return query;
        // Blank paths are skipped and repeats dropped, so null, an empty array or ["Lines", "",
        // "Lines"] give at most one Include per distinct dotted path such as "Lines.Product".
        foreach (var include in includes.Where(i => !string.IsNullOrWhiteSpace(i)).Distinct())
        {
            query = query.Include(include);
        }
        return query;
    }

    /// <summary>
    /// Free-text search over SearchFields: a row matches when any field contains the text.
    /// </summary>
    protected IQueryable<T> ApplySearch(IQueryable<T> query, string? search)
    {
        // Whitespace-only text counts as no text; with no text or no SearchFields the query is
        // returned unchanged.
        if (string.IsNullOrWhiteSpace(search) || SearchFields == null || SearchFields.Length == 0)
        {
            return query;
        }

        var parameter = Expression.Parameter(typeof(T), "e");
        // The trimmed text is read through a holder's Value property instead of being inlined as a
        // constant, so EF Core sends it as a query parameter.
        var text = new ValueHolder<string>(search.Trim());
        Expression textExpression = Expression.Property(Expression.Constant(text), nameof(ValueHolder<string>.Value));
        MethodInfo contains = typeof(string).GetMethod(nameof(string.Contains), [typeof(string)])!;
        // Fallback used when the member's own type declares no parameterless ToString.
        MethodInfo toStringMethod = typeof(object).GetMethod(nameof(ToString))!;

        Expression? body = null;
        foreach (var field in SearchFields)
        {
            // Each field lambda has its own parameter; its body is rebound onto the shared e so
            // all conditions fit into one lambda.
            Expression member = new ParameterReplacer(field.Parameters[0], parameter).Visit(field.Body);
            // Object-typed selectors box value types, e.g. c => c.Number becomes Convert(c.Number,
            // object); peeling the Convert nodes off lets the real member type choose the branch
            // below.
            while (member is UnaryExpression { NodeType: ExpressionType.Convert or ExpressionType.ConvertChecked } unary)
            {
                member = unary.Operand;
            }

            Expression condition;
            if (member.Type == typeof(string))
            {
                // Strings are null-checked before Contains, so a null column simply fails to
                // match.
                condition = Expression.AndAlso(
                    Expression.NotEqual(member, Expression.Constant(null, typeof(string))),
                    Expression.Call(member, contains, textExpression));
            }
            else if (Nullable.GetUnderlyingType(member.Type) is { } underlying)
            {
                // Nullable values: rows without a value fail, otherwise Value.ToString() is
                // searched, so a stored 1205 matches the text "20".
                var value = Expression.Property(member, "Value");
                condition = Expression.AndAlso(
                    Expression.Property(member, "HasValue"),
                    Expression.Call(Expression.Call(value, underlying.GetMethod(nameof(ToString), Type.EmptyTypes)!), contains, textExpression));
            }
            else
            {
                // Any other type is searched through its ToString text, e.g. an int Number of 1234
                // matches "23".
                var method = member.Type.GetMethod(nameof(ToString), Type.EmptyTypes) ?? toStringMethod;
                condition = Expression.Call(Expression.Call(member, method), contains, textExpression);
            }

            // Conditions are OR-ed in SearchFields order, so one matching field is enough for the
            // row.
            body = body == null ? condition : Expression.OrElse(body, condition);
        }

        return body == null ? query : query.Where(Expression.Lambda<Func<T, bool>>(body, parameter));
    }

    /// <summary>
    /// Orders by the given criteria, else DefaultOrder, else creation time; Id always breaks ties.
    /// </summary>
    protected IQueryable<T> ApplyOrder(IQueryable<T> query, List<OrderCriterion<T>>? orderCriteria)
    {
        // An empty list counts as no order and falls back to DefaultOrder.
        var criteria = orderCriteria is { Count: > 0 } ? orderCriteria : DefaultOrder;
        IOrderedQueryable<T>? ordered = null;

        // The ?? [] covers a DefaultOrder set to null by a subclass.
        foreach (var criterion in criteria ?? [])
        {
            var keySelector = OrderCriterionUtil.GetKeySelector(criterion);
            bool descending = OrderCriterionUtil.IsDescending(criterion);
            ordered = ordered == null
                ? (descending ? query.OrderByDescending(keySelector) : query.OrderBy(keySelector))
                : (descending ? ordered.ThenByDescending(keySelector) : ordered.ThenBy(keySelector));
        }

        // CreatedAt and then Id are appended after every criterion, e.g. DefaultOrder [Date desc]
        // sorts by Date desc, CreatedAt, Id; this full order keeps Skip/Take pages and
        // next/previous lookups stable.
        ordered = ordered == null ? query.OrderBy(e => e.CreatedAt) : ordered.ThenBy(e => e.CreatedAt);
        return ordered.ThenBy(e => e.Id);
    }

    /// <summary>
    /// Filters on a collection navigation with a CollectionSetFilter: the values of the related rows
    /// must match the filter's set (exactly, any of, or none of the values).
    /// </summary>
    protected static IQueryable<T> ApplyCollectionSetFilter<TChild, TValue, TKey>(
        IQueryable<T> query,
        CollectionSetFilter<TValue> setFilter,
        Expression<Func<T, IEnumerable<TChild>>> collection,
        Expression<Func<TChild, TKey>> valueSelector)
        where TChild : BaseDbEntity
    {
        // Passes straight through to CollectionSetFilterUtil with T fixed, for use from subclass
        // filters.
        return CollectionSetFilterUtil.Apply<T, TChild, TValue, TKey>(query, setFilter, collection, valueSelector);
    }

    /// <summary>
    /// The filter hook; the unfiltered repository has nothing to apply.
    /// </summary>
    protected IQueryable<T> BuildQuery(string? search, string[]? includes, bool includeDeleted, bool isTracking = false)
    {
        // No order is applied here; GetAllAsync and PaginateAsync put ApplyOrder on top.
        var query = Query(includeDeleted, isTracking);
        query = ApplySearch(query, search);
        return ApplyIncludes(query, includes);
    }

    #endregion

    #region Reads

    public virtual async Task<T?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        // Only non-deleted rows are searched, so a soft-deleted Id returns null.
        var result = await ApplyIncludes(Query(), includes).FirstOrDefaultAsync(e => e.Id == id);
        return PrepareResult(result, includes);
    }

    public virtual async Task<T?> FindByAsync<TValue>(Expression<Func<T, TValue>> selector, TValue value, string[]? includes = null)
    {
        // BuildEquals turns selector and value into e => selector(e) == value, e.g. FindByAsync(d
        // => d.Barcode, code).
        var result = await ApplyIncludes(Query(), includes).Where(BuildEquals(selector, value)).FirstOrDefaultAsync();
        return PrepareResult(result, includes);
    }

    public virtual async Task<List<T>> GetByAsync<TValue>(Expression<Func<T, TValue>> selector, TValue value, string[]? includes = null)
    {
        var result = await ApplyIncludes(Query(), includes).Where(BuildEquals(selector, value)).ToListAsync();
        return PrepareResult(result, includes);
    }

    public virtual async Task<List<T>> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null)
    {
        // Ids are cast to Guid? to match the nullable Id column and deduplicated; an empty input
        // returns an empty list without querying.
        var idList = ids.Select(id => (Guid?)id).Distinct().ToList();
        if (idList.Count == 0) return [];
        var result = await ApplyIncludes(Query(), includes).Where(e => idList.Contains(e.Id)).ToListAsync();
        return PrepareResult(result, includes);
    }

    public virtual async Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // A null order lets DefaultOrder, or CreatedAt then Id, apply.
        var result = await ApplyOrder(BuildQuery(null, includes, includeDeleted), null).ToListAsync();
        return PrepareResult(result, includes);
    }

    public virtual async Task<int> GetCountAsync(bool includeDeleted = false)
    {
        // Counts with neither search nor filter.
        return await Query(includeDeleted).CountAsync();
    }

    public virtual Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null, List<OrderCriterion<T>>? orderCriteria = null)
    {
        // Includes go to PaginateAsync instead of BuildQuery, so the total count runs without
        // them; soft-deleted rows are always left out.
        return PaginateAsync(BuildQuery(search, null, false), pageNumber, pageSize, includes, orderCriteria);
    }

    public virtual Task<T?> GetFirstAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => FirstOfAsync(Query(), orderCriteria, includes, last: false);

    public virtual Task<T?> GetLastAsync(List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => FirstOfAsync(Query(), orderCriteria, includes, last: true);

    public virtual Task<T?> GetNextAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => NeighbourOfAsync(Query(), currentId, orderCriteria, includes, step: 1);

    public virtual Task<T?> GetPreviousAsync(Guid currentId, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => NeighbourOfAsync(Query(), currentId, orderCriteria, includes, step: -1);

    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(bool includeDeleted = false)
    {
        // The cast to DateTime? makes an empty set give null instead of throwing.
        return await Query(includeDeleted).MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    public virtual async Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        // Strictly later than dateTime, oldest change first, so a row whose UpdatedAt equals
        // dateTime is not returned again.
        var result = await ApplyIncludes(Query(includeDeleted), includes)
            .Where(e => e.UpdatedAt > dateTime)
            .OrderBy(e => e.UpdatedAt)
            .ToListAsync();
        return PrepareResult(result, includes);
    }

    /// <summary>
    /// Loads the given include paths onto an entity that was read without them.
    /// </summary>
    public virtual async Task LoadIncludes(T entity, string[] includes)
    {
        await LoadIncludes([entity], includes);
    }

    /// <summary>
    /// Loads the given include paths onto entities that were read without them: the rows are read
    /// again with the includes and each top-level navigation is copied onto the given objects.
    /// </summary>
    public virtual async Task LoadIncludes(List<T> entities, string[] includes)
    {
        // No paths or no entities means nothing to load.
        if (includes == null || includes.Length == 0 || entities.Count == 0) return;

        var ids = entities.Where(e => e.Id != null).Select(e => e.Id).Distinct().ToList();
        // Reads the raw set, not Query, so entities are found even when soft-deleted; deleted
        // related rows are pruned next.
        var loaded = await ApplyIncludes(_dbSet.AsNoTracking(), includes)
            .Where(e => ids.Contains(e.Id))
            .ToListAsync();
        EntityGraphUtil.RemoveDeletedChildren(loaded, includes);

        var byId = loaded.ToDictionary(e => e.Id!.Value);
        // Only the first path segment is copied: for "Lines.Product" the Lines property is
        // replaced, and the loaded lines already carry their Product.
        var topLevel = includes.Select(i => i.Split('.')[0]).Distinct().ToList();
        foreach (var entity in entities)
        {
            // Entities without Id or not found again keep their navigations as they are.
            if (entity.Id == null || !byId.TryGetValue(entity.Id.Value, out var source)) continue;
            foreach (var name in topLevel)
            {
                // Looked up on the runtime type, so navigations declared on a subclass of T are
                // found; names that are not readable and writable public properties are skipped.
                var property = entity.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property is { CanRead: true, CanWrite: true })
                {
                    property.SetValue(entity, property.GetValue(source));
                }
            }
        }
    }

    protected async Task<PaginatedResult<T>> PaginateAsync(IQueryable<T> query, int pageNumber, int pageSize, string[]? includes, List<OrderCriterion<T>>? orderCriteria)
    {
        // A page size of zero or less falls back to 50.
        if (pageSize <= 0) pageSize = 50;

        int totalItems = await query.CountAsync();
        // An empty result still counts one page, so page 1 comes back empty.
        int totalPages = Math.Max(1, (int)Math.Ceiling(totalItems / (double)pageSize));
        // A page of -1 (or past the end) asks for the last page.
        int currentPage = pageNumber < 1 && pageNumber != -1 ? 1 : pageNumber;
        // With 101 rows and pageSize 50, totalPages is 3: page -1 or 7 becomes 3 (Skip 100, one
        // item), page 0 or -5 becomes 1.
        if (currentPage == -1 || currentPage > totalPages) currentPage = totalPages;

        var items = await ApplyOrder(ApplyIncludes(query, includes), orderCriteria)
            .Skip((currentPage - 1) * pageSize)
            .Take(pageSize)
            .ToListAsync();
        // The return value is not needed; PrepareResult prunes the items in place.
        PrepareResult(items, includes);

        return PaginatedResultFactory.Create(items, totalItems, pageSize, totalPages, currentPage);
    }

    protected async Task<T?> FirstOfAsync(IQueryable<T> query, List<OrderCriterion<T>>? orderCriteria, string[]? includes, bool last)
    {
        // Reads the whole ordered Id list, then loads the chosen row with its includes through
        // FindByIdAsync.
        var ids = await ApplyOrder(query, orderCriteria).Select(e => e.Id).ToListAsync();
        if (ids.Count == 0) return null;
        var id = last ? ids[^1] : ids[0];
        return await FindByIdAsync(id!.Value, includes);
    }

    /// <summary>
    /// The row next to (step 1) or before (step -1) the current one in the given order. When the
    /// current row is not in the list, next gives the first row and previous the last.
    /// </summary>
    protected async Task<T?> NeighbourOfAsync(IQueryable<T> query, Guid currentId, List<OrderCriterion<T>>? orderCriteria, string[]? includes, int step)
    {
        var ids = await ApplyOrder(query, orderCriteria).Select(e => e.Id).ToListAsync();
        if (ids.Count == 0) return null;

        int index = ids.IndexOf(currentId);
        // With ids [A, B, C]: current B and step 1 gives C, current C and step 1 gives index 3 and
        // so null, an unknown current with step -1 gives C.
        int target = index < 0 ? (step > 0 ? 0 : ids.Count - 1) : index + step;
        if (target < 0 || target >= ids.Count) return null;

        return await FindByIdAsync(ids[target]!.Value, includes);
    }

    protected static TResult PrepareResult<TResult>(TResult result, string[]? includes)
    {
        // Runs only when includes were asked for; a single entity is wrapped in an array so one
        // row and a list go through the same pruning.
        if (result != null && includes is { Length: > 0 })
        {
            IEnumerable roots = result is IEnumerable enumerable ? enumerable : new object[] { result };
            EntityGraphUtil.RemoveDeletedChildren(roots.Cast<object>(), includes);
        }
        return result;
    }

    protected static Expression<Func<T, bool>> BuildEquals<TValue>(Expression<Func<T, TValue>> selector, TValue value)
    {
        // As in ApplySearch, the value is read through a holder so it becomes a query parameter;
        // the selector's own parameter is reused, so no rebinding is needed.
        var holder = new ValueHolder<TValue>(value);
        var valueExpression = Expression.Property(Expression.Constant(holder), nameof(ValueHolder<TValue>.Value));
        var body = Expression.Equal(selector.Body, valueExpression);
        return Expression.Lambda<Func<T, bool>>(body, selector.Parameters);
    }

    #endregion

    #region Writes

    public virtual async Task<T> AddAsync(T entity)
    {
        // A caller-supplied Id is kept; only a missing one is generated.
        entity.Id ??= Guid.NewGuid();
        await WriteRowAsync(entity, EntityState.Added);
        return entity;
    }

    public virtual async Task<T> UpdateAsync(T entity)
    {
        if (entity.Id == null)
        {
            // Without an Id there is no row to match.
            throw new ArgumentException($"{typeof(T).Name} has no Id to update.", nameof(entity));
        }
        await WriteRowAsync(entity, EntityState.Modified);
        return entity;
    }

    public virtual async Task<T> AddOrUpdateAsync(T entity)
    {
        // Existence is checked on the raw set, so a soft-deleted row with the same Id is updated
        // rather than inserted again.
        if (entity.Id != null && await _dbSet.AsNoTracking().AnyAsync(e => e.Id == entity.Id))
        {
            return await UpdateAsync(entity);
        }
        return await AddAsync(entity);
    }

    public virtual async Task<bool> DeleteAsync(T entity)
    {
        // A null entity or one without Id gives false, as does an Id that is missing or already
        // deleted.
        if (entity?.Id == null) return false;
        return await DeleteAsync(entity.Id.Value);
    }

    public virtual async Task<bool> DeleteAsync(Guid id)
    {
        // Already-deleted rows are not matched, so a second delete of the same Id returns false.
        var row = await _dbSet.FirstOrDefaultAsync(e => e.Id == id && !e.IsDeleted);
        if (row == null) return false;

        row.IsDeleted = true;
        await _dbContext.SaveChangesAsync();
        _dbContext.ChangeTracker.Clear();
        return true;
    }

    /// <summary>
    /// Writes a row received from elsewhere (server or terminal) under its own Id: an update when
    /// the Id is known here (deleted or not), else an insert.
    /// </summary>
    public virtual async Task SyncAsync(T entity)
    {
        await SyncManyAsync([entity]);
    }

    public virtual async Task SyncManyAsync(List<T> entities)
    {
        // Null entries are ignored.
        var rows = entities.Where(e => e != null).ToList();
        if (rows.Count == 0) return;

        // Ids are set on the caller's objects before grouping, so new rows get their own keys and
        // callers see their Ids afterwards.
        foreach (var row in rows) row.Id ??= Guid.NewGuid();
        var ids = rows.Select(e => e.Id).Distinct().ToList();
        // One query finds which Ids exist, soft-deleted rows included; each row then becomes an
        // update or an insert.
        var existing = (await _dbSet.AsNoTracking().Where(e => ids.Contains(e.Id)).Select(e => e.Id).ToListAsync()).ToHashSet();

        // Duplicate Ids collapse to the last occurrence: of two rows with Id X only the second is
        // written and gets the saved timestamps.
        foreach (var row in rows.GroupBy(e => e.Id).Select(g => g.Last()))
        {
            Attach(row, existing.Contains(row.Id) ? EntityState.Modified : EntityState.Added);
        }

        // All rows are saved in one SaveChangesAsync call.
        await SaveAndDetachAsync(rows);
    }

    /// <summary>
    /// Makes this set match the given list: the rows are written as in SyncManyAsync and the rows
    /// here that the list no longer holds are soft-deleted.
    /// </summary>
    public virtual async Task SyncAllAsync(List<T> entities)
    {
        await SyncManyAsync(entities);

        // Taken after SyncManyAsync has filled in missing Ids, so newly inserted rows are kept; an
        // empty list keeps nothing and soft-deletes every live row.
        var keepIds = entities.Where(e => e?.Id != null).Select(e => e.Id).Distinct().ToList();
        // Only live rows are loaded and flagged.
        var toDelete = await _dbSet.Where(e => !e.IsDeleted && !keepIds.Contains(e.Id)).ToListAsync();
        if (toDelete.Count == 0) return;

        foreach (var row in toDelete) row.IsDeleted = true;
        await _dbContext.SaveChangesAsync();
        _dbContext.ChangeTracker.Clear();
    }

    /// <summary>
    /// Writes only the scalar values of the row: a fresh instance gets them, so navigation
    /// properties of the given object are never inserted or updated with it.
    /// </summary>
    protected async Task WriteRowAsync(T entity, EntityState state)
    {
        Attach(entity, state);
        await SaveAndDetachAsync([entity]);
    }

    /// <summary>
    /// Pairs each caller object with the copy actually attached, so values set during the save can
    /// be copied back; emptied after every save attempt.
    /// </summary>
    private readonly List<(T Source, object Copy)> _pending = [];

    private void Attach(T entity, EntityState state)
    {
        // A row read with tracking earlier in this context would clash with the written copy.
        foreach (var tracked in _dbContext.ChangeTracker.Entries<T>().Where(e => e.Entity.Id == entity.Id).ToList())
        {
            tracked.State = EntityState.Detached;
        }

        // Same runtime type as the given object, so the context maps the copy to the right entity
        // type; its navigations keep the new instance's defaults.
        var copy = Activator.CreateInstance(entity.GetType())!;
        var entry = _dbContext.Entry(copy);
        // SetValues copies property values by name from the caller's object into the copy's
        // current values.
        entry.CurrentValues.SetValues(entity);
        entry.State = state;
        if (state == EntityState.Modified)
        {
            // An update writes every column except the stored creation time.
            entry.Property(nameof(BaseDbEntity.CreatedAt)).IsModified = false;
        }
        _pending.Add((entity, copy));
    }

    private async Task SaveAndDetachAsync(List<T> entities)
    {
        try
        {
            await _dbContext.SaveChangesAsync();
            // Values set during the save, such as the timestamps, exist only on the copies and are
            // copied back so the caller's object shows the saved row.
            foreach (var (source, copy) in _pending)
            {
                var saved = (T)copy;
                source.Id = saved.Id;
                source.CreatedAt = saved.CreatedAt;
                source.UpdatedAt = saved.UpdatedAt;
            }
        }
        finally
        {
            // Runs on failure too, so a failed save leaves neither pending pairs nor attached
            // copies for the next write.
            _pending.Clear();
            _dbContext.ChangeTracker.Clear();
        }
    }

    #endregion
}

/// <summary>
/// A repository whose lists take a filter object; ApplyFilters turns the filter into conditions.
/// </summary>
public class DBBaseEntityRepository<T, TFilter> : DBBaseEntityRepository<T>, IBaseEntityRepository<T, TFilter>
    where T : BaseDbEntity
    where TFilter : class
{
    public DBBaseEntityRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Adds the filter's conditions to the query; a null filter adds none. Repositories without
    /// their own override get the plain matches: each set filter property that the entity also has
    /// (same name and type) must be equal, and each id list "XIds" (or "Ids") must contain the
    /// entity's "XId" ("Id"). Other filter properties need an override.
    /// </summary>
    protected virtual IQueryable<T> ApplyFilters(IQueryable<T> query, TFilter? filter)
    {
        return filter == null ? query : FilterByMatchingProperties(query, filter);
    }

    private static IQueryable<T> FilterByMatchingProperties(IQueryable<T> query, TFilter filter)
    {
        var parameter = Expression.Parameter(typeof(T), "e");
        foreach (var filterProperty in filter.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // Indexers and write-only properties have no single value to compare.
            if (!filterProperty.CanRead || filterProperty.GetIndexParameters().Length > 0) continue;
            var value = filterProperty.GetValue(filter);
            // Unset (null) filter properties add no condition.
            if (value == null) continue;

            // Id lists: the trailing s is cut, so CustomerIds is matched against the entity's
            // CustomerId and Ids against Id.
            if (value is IEnumerable<Guid> ids && filterProperty.Name.EndsWith("Ids"))
            {
                var idList = ids.Select(id => (Guid?)id).ToList();
                var keyName = filterProperty.Name[..^1];
                var keyProperty = typeof(T).GetProperty(keyName, BindingFlags.Public | BindingFlags.Instance);
                // An empty list adds no condition rather than matching nothing; so does a missing
                // or non-Guid key property.
                if (idList.Count == 0 || keyProperty == null || (keyProperty.PropertyType != typeof(Guid) && keyProperty.PropertyType != typeof(Guid?))) continue;

                // The key is converted to Guid? so Guid and Guid? columns both compare against the
                // List<Guid?>, which sits in a holder so EF Core sends it as a parameter.
                var key = Expression.Convert(Expression.Property(parameter, keyProperty), typeof(Guid?));
                var list = Expression.Property(Expression.Constant(new ValueHolder<List<Guid?>>(idList)), nameof(ValueHolder<List<Guid?>>.Value));
                var contains = Expression.Call(list, typeof(List<Guid?>).GetMethod(nameof(List<Guid?>.Contains))!, key);
                query = query.Where(Expression.Lambda<Func<T, bool>>(contains, parameter));
                continue;
            }

            var entityProperty = typeof(T).GetProperty(filterProperty.Name, BindingFlags.Public | BindingFlags.Instance);
            if (entityProperty == null) continue;
            var entityType = Nullable.GetUnderlyingType(entityProperty.PropertyType) ?? entityProperty.PropertyType;
            var valueType = Nullable.GetUnderlyingType(filterProperty.PropertyType) ?? filterProperty.PropertyType;
            // Only same-named properties with the same underlying value type or string compare: a
            // filter int? Status matches an entity int Status, class-typed properties are skipped.
            if (entityType != valueType || !(entityType.IsValueType || entityType == typeof(string))) continue;
            // An empty string counts as unset.
            if (value is string text && string.IsNullOrEmpty(text)) continue;

            // The holder is typed as the entity property, so for Status = 3 on an int column
            // Expression.Equal gets e.Status == holder.Value with matching types.
            var holderType = typeof(ValueHolder<>).MakeGenericType(entityProperty.PropertyType);
            var holder = Activator.CreateInstance(holderType, value)!;
            var constant = Expression.Property(Expression.Constant(holder), "Value");
            var equal = Expression.Equal(Expression.Property(parameter, entityProperty), constant);
            // Each property adds its own Where, so the conditions combine with AND.
            query = query.Where(Expression.Lambda<Func<T, bool>>(equal, parameter));
        }
        return query;
    }

    protected IQueryable<T> BuildQuery(string? search, TFilter? filter, string[]? includes, bool includeDeleted, bool isTracking = false)
    {
        // Same steps as the base BuildQuery with the filter added first.
        var query = Query(includeDeleted, isTracking);
        query = ApplyFilters(query, filter);
        query = ApplySearch(query, search);
        return ApplyIncludes(query, includes);
    }

    public virtual async Task<List<T>> GetAllAsync(string? search = null, TFilter? filter = null, string[]? includes = null, bool includeDeleted = false, bool isTracking = false)
    {
        var result = await ApplyOrder(BuildQuery(search, filter, includes, includeDeleted, isTracking), null).ToListAsync();
        return PrepareResult(result, includes);
    }

    /// <summary>
    /// Routes the unfiltered read through the filter-aware overload with a null filter, so
    /// ApplyFilters is called on every list read.
    /// </summary>
    public override Task<List<T>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return GetAllAsync(null, null, includes, includeDeleted);
    }

    public virtual async Task<int> GetCountAsync(TFilter? filter, bool includeDeleted = false)
    {
        // Counts with the filter but no search.
        return await ApplyFilters(Query(includeDeleted), filter).CountAsync();
    }

    public virtual Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, TFilter? filter, string[]? includes = null, List<OrderCriterion<T>>? orderCriteria = null)
    {
        return PaginateAsync(BuildQuery(search, filter, null, false), pageNumber, pageSize, includes, orderCriteria);
    }

    /// <summary>
    /// Same rerouting as GetAllAsync, for paging.
    /// </summary>
    public override Task<PaginatedResult<T>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null, List<OrderCriterion<T>>? orderCriteria = null)
    {
        return GetPaginatedAsync(pageNumber, pageSize, search, null, includes, orderCriteria);
    }

    public virtual Task<T?> GetFirstAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => FirstOfAsync(ApplyFilters(Query(), filter), orderCriteria, includes, last: false);

    public virtual Task<T?> GetLastAsync(TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => FirstOfAsync(ApplyFilters(Query(), filter), orderCriteria, includes, last: true);

    public virtual Task<T?> GetNextAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => NeighbourOfAsync(ApplyFilters(Query(), filter), currentId, orderCriteria, includes, step: 1);

    public virtual Task<T?> GetPreviousAsync(Guid currentId, TFilter? filter, List<OrderCriterion<T>>? orderCriteria = null, string[]? includes = null)
        => NeighbourOfAsync(ApplyFilters(Query(), filter), currentId, orderCriteria, includes, step: -1);

    public virtual async Task<DateTime?> GetLastUpdatedAtAsync(TFilter? filter, bool includeDeleted = false)
    {
        return await ApplyFilters(Query(includeDeleted), filter).MaxAsync(e => (DateTime?)e.UpdatedAt);
    }

    public virtual async Task<List<T>> GetUpdatedSinceAsync(DateTime dateTime, TFilter? filter, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await ApplyIncludes(ApplyFilters(Query(includeDeleted), filter), includes)
            .Where(e => e.UpdatedAt > dateTime)
            .OrderBy(e => e.UpdatedAt)
            .ToListAsync();
        return PrepareResult(result, includes);
    }
}
