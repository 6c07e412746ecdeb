/*
 * Builds a SaveManyResult that counts as succeeded exactly when the errors list is empty.
 */
using Shared.Common.Interfaces;

namespace Shared.DB.Util;

internal static class SaveManyResultFactory
{
    public static SaveManyResult Create(List<Guid> createdIds, List<Guid> updatedIds, List<object> errors)
        => new(createdIds, updatedIds) { Errors = errors, Succeeded = errors.Count == 0 };
}
