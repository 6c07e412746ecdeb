/*
 * Validates one customer address and returns the first failure. Each failure message is labelled
 * with the address kind, so a customer with several addresses shows which kind failed.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class CustomerAddressValidator
{
    public static ValidationResult Validate(CustomerAddress customerShippingAddress)
    {
        // Any type code other than Shipping gets the fiscal label. For example, Fiscal produces
        // messages beginning "Morada Fiscal".
        var customerAddressType = customerShippingAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping ? "Morada de Entrega" : "Morada Fiscal";

        // A name is required only on shipping addresses. Other types may leave it blank and go
        // straight to the street address check.
        if (customerShippingAddress.CustomerAddressTypeCode == CustomerAddressTypeCode.Shipping && string.IsNullOrWhiteSpace(customerShippingAddress.Name))
            return ValidationResult.Fail($"{customerAddressType} - Nome inválido ou vazio");

        if (string.IsNullOrWhiteSpace(customerShippingAddress.Address))
            return ValidationResult.Fail($"{customerAddressType} - Morada inválida ou vazia");

        if (string.IsNullOrWhiteSpace(customerShippingAddress.City))
            return ValidationResult.Fail($"{customerAddressType} - Localidade inválida ou vazia");

        if (string.IsNullOrWhiteSpace(customerShippingAddress.PostalCode))
            return ValidationResult.Fail($"{customerAddressType} - Cod. Postal inválido ou vazio");

        if (customerShippingAddress.Country is null)
            return ValidationResult.Fail($"{customerAddressType} - País inválido ou vazio");

        return ValidationResult.Success();
    }
}
