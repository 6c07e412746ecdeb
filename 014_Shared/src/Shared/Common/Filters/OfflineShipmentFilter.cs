/*
 * Offline shipment criteria: a list of status codes from the enums and a list of origin document
 * ids.
 */
using Shared.Common.Enums;

namespace Shared.Common.Filters;

public class OfflineShipmentFilter : BaseEntityFilter
{
    public List<OfflineShipmentStatusCode>? OfflineShipmentStatusCodes { get; set; }
    public List<Guid>? OriginDocumentIds { get; set; }
}
