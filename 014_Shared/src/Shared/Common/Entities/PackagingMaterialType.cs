using System;

using Shared.Common.Entities;

namespace Shared.Common.Entities;

/// <summary>
/// Type of product. Predefined ProductTypes like 'Fabric', 'PackingMaterial', and additional ones.
/// </summary>
public class PackagingMaterialType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
