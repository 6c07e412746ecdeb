/*
 * Address kinds; ShippingAndBilling shares Shipping's value, so the two cannot be told apart.
 */
namespace Shared.Common.Enums;

public enum CustomerAddressTypeCode
{
    Fiscal,
    Shipping,
    ShippingAndBilling = Shipping
}
