/*
 * Describes where eggs come from, reading code, production system and producer type from the
 * producer site.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
namespace Shared.Common.ValueObjects;

public class EggOrigin
{
    public required EggProducerSite EggProducerSite { get; init; }
    public required Location Location { get; init; }
    public required Supplier? Supplier { get; init; }

    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
    public string? Code => EggProducerSite.Code;
    public EggProductionSystem EggProductionSystem => EggProducerSite.EggProductionSystem;
    public EggProducerTypeCode EggProducerTypeCode => EggProducerSite.EggProducerTypeCode;

    /// <summary>
    /// Internal sites show the location's name, others the supplier's; a missing name becomes
    /// empty, so Description with supplier "North" and code "P1" reads "North, P1".
    /// </summary>
    public string SupplierName
        => (EggProducerSite.EggProducerTypeCode != EggProducerTypeCode.Internal
            ? Supplier?.Name
            : Location?.Name) ?? string.Empty;

    public string Description => SupplierName + ", " + Code;
}
