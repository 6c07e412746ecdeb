namespace Shared.Common.Entities;

/// <summary>
/// Kind of location. The Id constants are the fixed ids of the seed rows that ship with the schema.
/// </summary>
public class LocationType : BaseDbEntity
{
    public static readonly Guid WarehouseId = new("C9ECDF4B-60FC-47FB-91C5-E5EBFF24ABF0");
    public static readonly Guid PackingCentreId = new("48D1691A-BCB0-4DBB-B02E-C1F3982F89D8");
    public static readonly Guid EggProductionSiteId = new("F7B220D9-96E7-4B57-BA40-6A7D0796218B");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsRoot { get; set; }
    public bool HasStock { get; set; }
    public bool ProducesEggs { get; set; }

    public List<Location>? Locations { get; set; }
}
