/*
 * Holds a lot's printable data: codes, producer and production system as required strings, with
 * the lay date and best-before date optional.
 */
namespace Shared.Common.Dtos.Print;

public class LotPrintDto
{
    public required string Code { get; set; }
    public required string TradeLotCode { get; set; }
    public DateTime? LayDate { get; set; }
    public required string EggProducerCode { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public required string EggProductionSystemName { get; set; }
}
