namespace Shared.Common.Interfaces;

/// <summary>
/// Represents the result of a batch save operation.
/// </summary>
public sealed record SaveManyResult(List<Guid> CreatedIds, List<Guid> UpdatedIds);
