namespace Shared.Common.Entities;

/// <summary>
/// Packing specification: how a handling unit type is built, level by level, with its products,
/// materials, allowed operation types and warehouses.
/// </summary>
public class PackSpec : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public Guid? HandlingUnitTypeId { get; set; }
    public bool IsActive { get; set; }

    public HandlingUnitType? HandlingUnitType { get; set; }
    public List<PackSpecOperationType> PackSpecOperationTypes { get; set; } = [];
    public List<PackSpecProduct> PackSpecProducts { get; set; } = [];
    public List<PackSpecLevel> PackSpecLevels { get; set; } = [];
    public List<PackSpecWarehouse> PackSpecWarehouses { get; set; } = [];
}
