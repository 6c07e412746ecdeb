/*
 * Validates a customer's own fields, then requires at least one fiscal address, then validates
 * every address in list order. It returns the first failure found.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class CustomerValidator
{
    private readonly CustomerAddressValidator _customerAddressValidator = new();
    
    public ValidationResult Validate(Customer customer)
    {
        if (string.IsNullOrWhiteSpace(customer.Code))
            return ValidationResult.Fail("Cliente - Código inválido ou vazio");

        if (string.IsNullOrWhiteSpace(customer.VatNumber))
            return ValidationResult.Fail("Cliente - Nº Contribuinte inválido ou vazio");

        if (string.IsNullOrWhiteSpace(customer.Name))
            return ValidationResult.Fail("Cliente - Nome inválido ou vazio");

        if (customer.Country is null)
            return ValidationResult.Fail("Cliente - País invalido ou vazio");

        // A null address list is treated as empty, so it fails the fiscal-address check below
        // instead of throwing.
        var addresses = customer.CustomerAddresses ?? [];
        
        // Only the presence of a Fiscal entry is tested here. Its completeness is left to the
        // loop, and a second fiscal address is not rejected.
        var hasFiscalAddress = addresses.FirstOrDefault(a => a.CustomerAddressTypeCode == CustomerAddressTypeCode.Fiscal);
        
        if (hasFiscalAddress is null)
            return ValidationResult.Fail("Cliente - Morada Fiscal invalida ou vazia");

        foreach (var address in addresses)
        {
            var validateAddressResult = CustomerAddressValidator.Validate(address);

            if (!validateAddressResult.IsValid)
                return validateAddressResult;
        }

        return ValidationResult.Success();
    }
}
