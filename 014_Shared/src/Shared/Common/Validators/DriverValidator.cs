/*
 * Checks that a driver has a code and a name that are not null, empty or white space. The code is
 * checked first, and only the first failure is reported.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class DriverValidator
{
    public static ValidationResult Validate(Driver driver)
    {
        if (string.IsNullOrWhiteSpace(driver.Code))
            return ValidationResult.Fail("Motorista - Código inválido ou vazio");

        if (string.IsNullOrWhiteSpace(driver.Name))
            return ValidationResult.Fail("Motorista - Nome inválido ou vazio");

        return ValidationResult.Success();
    }
}
