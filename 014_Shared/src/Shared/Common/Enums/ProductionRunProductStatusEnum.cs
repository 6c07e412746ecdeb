namespace Shared.Common.Enums;

/// <summary>
/// Lifecycle states of a production run product; ProductionState.Name holds one of these names.
/// </summary>
public enum ProductionRunProductStatusEnum
{
    Planned,
    Interrupted,
    Completed
}
