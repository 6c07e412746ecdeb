using Shared.Interfaces.Entities;
using Shared.Interfaces.Entities.Common;

namespace Shared.Common.Entities;

/// <summary>
/// HandlingUnitType entity
/// Types of handling units
/// </summary>
public class HandlingUnitType : BaseDbEntity, IBaseDbEntity
{
}
