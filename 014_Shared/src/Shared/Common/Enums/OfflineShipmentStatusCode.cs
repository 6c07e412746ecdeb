namespace Shared.Common.Enums;

public enum OfflineShipmentStatusCode
{
    /// <summary>
    /// The offline shipment was canceled for a reason or due to the branch terminal actions
    /// This value is only set locally
    /// </summary>
    Canceled,

    /// <summary>
    /// The packaging was confirmed and round-closing request to HQ was creted.
    /// This can only be set locally, when a round-closing is sent to HQ it will pass offline shipment status to pending confirmation
    /// We will keep this status in case of closed round-closings not yet executed or we cannot return the result message to HQ in order to keep the info provisional
    /// </summary>
    Finished,

    /// <summary>
    /// The packaging is still undergoing, during this time users with access to the offline shipment will continuosly overwrite it.
    /// Round-closing requests can also be made with open offline shipments, and uses the before persisted information until the last package confirmation
    /// thus, even if there is an open offline shipment, it can be managed via Round-closings from HQ.
    /// </summary>
    Open,
}
