/*
 * Validates a carrier's required fields in a fixed order and returns the first failure. Null,
 * empty and whitespace-only strings all count as missing, and the country only has to be non-null.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class CarrierValidator
{
    public static ValidationResult Validate(Carrier carrier)
    {
        if (string.IsNullOrWhiteSpace(carrier.Code))
            return ValidationResult.Fail("Transportadora - Código inválido ou vazio");

        if (string.IsNullOrWhiteSpace(carrier.VatNumber))
            return ValidationResult.Fail("Transportadora - Nº Contribuinte inválido ou vazio");

        if (string.IsNullOrWhiteSpace(carrier.Name))
            return ValidationResult.Fail("Transportadora - Nome inválido ou vazio");

        if (carrier.Country is null)
            return ValidationResult.Fail("Transportadora - País invalido ou vazio");

        return ValidationResult.Success();
    }
}
