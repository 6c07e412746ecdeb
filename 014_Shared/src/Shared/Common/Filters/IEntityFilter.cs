namespace Shared.Common.Filters;

/// <summary>
/// Marker contract shared by the entity filters.
/// </summary>
public interface IEntityFilter
{
}
