/*
 * Checks an alternative product unit. It needs a unit and a factor to the base unit above zero, so
 * a factor of 0 or a negative factor fails.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductUomValidator
{
    public static ValidationResult Validate(ProductUom productUom)
    {
        if (productUom.UOM == null)
        {
            return ValidationResult.Fail("Unidade Alternativa - Unidade inválida ou vazia");
        }

        if (productUom.ToBaseFactor <= 0)
        {
            return ValidationResult.Fail("Unidade Alternativa - Fator inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
