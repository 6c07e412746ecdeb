using System.ComponentModel.DataAnnotations.Schema;
using PolyType;
using Shared.Common.Common;
using Shared.Common.Models;
using Shared.Common.Models.Common;

namespace Shared.Common.Entities
{
    /// <summary>
    /// GenerateShape has PolyType build this type's shape at compile time for serialization.
    /// </summary>
    [GenerateShape]
    public class EggProductionSystem : AuditableEntity, ISoftDeletable, IActivatable
    {
        #region Public Properties

        #endregion
    }
}
