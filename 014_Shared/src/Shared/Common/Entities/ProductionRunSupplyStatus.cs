/*
 * Stored supply status of a production run, with code, display name and color.
 */
namespace Shared.Common.Entities;

public class ProductionRunSupplyStatus : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Color { get; set; } = string.Empty;
}
