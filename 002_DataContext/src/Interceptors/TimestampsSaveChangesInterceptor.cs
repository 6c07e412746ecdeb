/*
 * Stamps BaseDbEntity instances just before an asynchronous save. Added entries get both CreatedAt
 * and UpdatedAt set to the current local time; modified entries get only UpdatedAt.
 */
using Microsoft.EntityFrameworkCore.Diagnostics;
using Shared.Common.Entities;

namespace Data.Context.Interceptors;
#region Interceptors
public class TimestampsSaveChangesInterceptor : SaveChangesInterceptor
{
    public override InterceptionResult<int> SavingChanges(
        DbContextEventData eventData,
        InterceptionResult<int> result)
    {
        return result;
    }

    public override ValueTask<InterceptionResult<int>> SavingChangesAsync(
        DbContextEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        var context = eventData.Context;

        if (context is null)
        {
            return base.SavingChangesAsync(eventData, result, cancellationToken);
        }

        // Filtering by state comes before the type check, so unchanged or deleted entities are
        // never touched, and entities not derived from BaseDbEntity are skipped at the cast.
        var baseDbEntityEntries = context.ChangeTracker
            .Entries()
            .Where(e => e.State
                is Microsoft.EntityFrameworkCore.EntityState.Added
                or Microsoft.EntityFrameworkCore.EntityState.Modified);

        foreach (var entry in baseDbEntityEntries)
        {
            if (entry.Entity is not BaseDbEntity baseEntity) continue;

            if (entry.State == Microsoft.EntityFrameworkCore.EntityState.Added)
            {
                // Each DateTime.Now call is separate, so CreatedAt and UpdatedAt on a new entity
                // can differ by a few ticks.
                baseEntity.CreatedAt = DateTime.Now;
                baseEntity.UpdatedAt = DateTime.Now;
            }
            else if (entry.State == Microsoft.EntityFrameworkCore.EntityState.Modified)
            {
                baseEntity.UpdatedAt = DateTime.Now;
            }
        }

        return base.SavingChangesAsync(eventData, result, cancellationToken);
    }
}
#endregion
