/*
 * Entity for an egg producer site, holding its codes, active flag, optional production system and
 * supplier links, and its locations. Two NotMapped properties derive values from these on read.
 */
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class EggProducerSite : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string AltCode { get; set; } = string.Empty;
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? SupplierId { get; set; }
    public bool IsActive { get; set; }
    
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Supplier? Supplier { get; set; }
    
    public List<Location>? Locations { get; set; }

    /// <summary>
    /// Rebuilt from the stored code on every read instead of being persisted.
    /// </summary>
    [NotMapped]
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);

    /// <summary>
    /// Empty while Locations is null, for example when it was not loaded; otherwise the names are
    /// joined as "A, B".
    /// </summary>
    [NotMapped]
    public string LocationsStr => Locations == null ? string.Empty : string.Join(", ", Locations.Select(l => l.Name));
}
