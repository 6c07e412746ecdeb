namespace Shared.Common.Entities;

/// <summary>
/// How stock of a product is tracked (by lot, ...). The Id constants are the fixed ids of the seed
/// rows that ship with the schema.
/// </summary>
public class StockTrackingType : BaseDbEntity
{
    public static readonly Guid LotId = new("F642F06C-23B9-48F6-8D6F-097419D7C4F7");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
