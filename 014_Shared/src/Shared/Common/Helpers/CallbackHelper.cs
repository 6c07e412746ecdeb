/*
 * Defines synchronous and asynchronous change-tracker callback signatures that take the context,
 * its ChangeTracker and the affected entities. It also supplies two fixed arrays of callbacks that
 * only write a line to the console. Both arrays hold after-save, after-save-failure and
 * after-detect, in that order, so callers that index them depend on this order.
 */
using Shared.Common.Database;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System.Linq.Expressions;

namespace Shared.Common.Helpers;

public delegate void ChangeTrackerCallback<TEntity>(ApplicationDb dbContext, ChangeTracker changeTracker,
    IEnumerable<TEntity?>? entities);

public delegate Task ChangeTrackerCallbackAsync<TEntity>(ApplicationDb dbContext,
    ChangeTracker changeTracker, IEnumerable<TEntity?>? entities);

public static class CallbackHelper
{
    /// <summary>
    /// The private methods' own type argument is inferred from the delegate type as object, so
    /// typeof(TEntity).Name logs "Object". The TEntity of this method is not used.
    /// </summary>
    public static ChangeTrackerCallback<object>[] Callbacks<TEntity>() => [AfterSave, AfterSaveFailure, AfterDetect];

    /// <summary>
    /// Here the delegate's entity type is object?, which also resolves to object in the logged
    /// name.
    /// </summary>
    public static ChangeTrackerCallbackAsync<object?>[] CallbacksAsync<TEntity>() =>
        [AfterSaveAsync, AfterSaveFailureAsync, AfterDetectAsync];

    private static void AfterSave<TEntity>(ApplicationDb dbContext, ChangeTracker changeTracker,
        IEnumerable<TEntity?>? entities)
    {
        Console.WriteLine($"Saved {typeof(TEntity).Name}");
    }

    private static void AfterSaveFailure<TEntity>(ApplicationDb dbContext, ChangeTracker changeTracker,
        IEnumerable<TEntity?>? entities)
    {
        Console.WriteLine($"Save failed to save {typeof(TEntity).Name}");
    }

    private static void AfterDetect<TEntity>(ApplicationDb dbContext, ChangeTracker changeTracker,
        IEnumerable<TEntity?>? entities)
    {
        Console.WriteLine($"Entity state changes detected within DbContext, {typeof(TEntity).Name}");
    }

    // Async save callbacks
    private static Task AfterSaveAsync<TEntity>(ApplicationDb dbContext,
        ChangeTracker changeTracker, IEnumerable<TEntity?>? entities)
    {
        Console.WriteLine($"Saved {typeof(TEntity).Name}");
        // Returns an already completed task because the work is synchronous.
        return Task.CompletedTask;
    }

    private static Task AfterSaveFailureAsync<TEntity>(ApplicationDb dbContext,
        ChangeTracker changeTracker, IEnumerable<TEntity?>? entities)
    {
        Console.WriteLine($"Save failed to save {typeof(TEntity).Name}");
        return Task.CompletedTask;
    }

    private static Task AfterDetectAsync<TEntity>(ApplicationDb dbContext,
        ChangeTracker changeTracker, IEnumerable<TEntity?>? entities)
    {
        Console
            .WriteLine($"Entity state changes detected within DbContext, {typeof(TEntity).Name}");
        return Task.CompletedTask;
    }
}
