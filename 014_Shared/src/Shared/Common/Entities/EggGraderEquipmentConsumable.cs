namespace Shared.Common.Entities;

/// <summary>
/// A consumable an equipment uses, at RatePerThousandEggs units (UOM) per thousand eggs.
/// </summary>
public class EggGraderEquipmentConsumable : BaseDbEntity
{
    public Guid? EggGraderEquipmentId { get; set; }
    public Guid? ProductId { get; set; }
    public decimal RatePerThousandEggs { get; set; }
    public Guid? UOMId { get; set; }
    public bool IsActive { get; set; }

    public EggGraderEquipment? EggGraderEquipment { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
