namespace Shared.Common.Enums;

public enum StockStatus
{
    Available,         
    UsedInPackaging,   // issued by a packaging transaction and pending return to inventory once the packaging end-of-use arrives, 
    Quantined          // quarantined: on hand but not available
}
