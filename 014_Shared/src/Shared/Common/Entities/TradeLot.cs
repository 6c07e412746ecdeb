/*
 * Trade lot with a code, a production date and a producer type code. EggProducerType has no
 * backing field and is recomputed from that code through FromCode on every read.
 */
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

public class TradeLot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public DateTime ProductionDate { get; set; }
    public EggProducerTypeCode EggProducerTypeCode { get; set; }
    public EggProducerType EggProducerType => EggProducerType.FromCode(EggProducerTypeCode);
}
