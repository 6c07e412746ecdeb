namespace Shared.Common.Entities;

/// <summary>
/// HandlingUnitType entity
/// Types of handling units
/// </summary>
public class HandlingUnitType : BaseDbEntity
{
    public const string PalletCode = "pallet";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
