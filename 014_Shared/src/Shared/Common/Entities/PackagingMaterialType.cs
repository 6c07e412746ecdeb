using System;

using Shared.Common.ValueObjects.ApplicationSettings;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

using Numerics = Shared.Numerics;



/// <summary>
/// Type of product. Predefined ProductTypes like 'Fabric', 'PackingMaterial', and additional ones.
/// </summary>
public class PackagingMaterialType
{
}
