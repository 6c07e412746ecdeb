/*
 * Checks a location's code, name and type in that order and reports only the first failure. The
 * type counts as given when either its object or its id is set.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class LocationValidator
{
    public static ValidationResult Validate(Location location)
    {
        if (string.IsNullOrWhiteSpace(location.Code))
            return ValidationResult.Fail("Localização - Código inválido ou vazio");

        if (string.IsNullOrWhiteSpace(location.Name))
            return ValidationResult.Fail("Localização - Nome inválido ou vazio");

        if (location.Type is null && location.TypeId is null)
            return ValidationResult.Fail("Localização - Tipo inválido ou vazio");

        return ValidationResult.Success();
    }
}
