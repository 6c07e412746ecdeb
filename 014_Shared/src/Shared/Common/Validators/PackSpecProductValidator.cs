/*
 * Checks a pack specification product's name, specification and total-quantity unit, and returns
 * the first failure.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class PackSpecProductValidator
{
    public static ValidationResult Validate(List<UOM> productUoms, PackSpecProduct packSpecProduct)
    {
        if (string.IsNullOrWhiteSpace(packSpecProduct.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (packSpecProduct.PackSpec == null)
        {
            return ValidationResult.Fail("Especificação inválida ou vazia");
        }

        if (packSpecProduct.TotalQuantityUOM == null)
        {
            return ValidationResult.Fail("Unidade da Quantidade Total inválida ou vazia");
        }

        // The unit must match one of the supplied product units by Id. With an empty list, this
        // check fails for any unit.
        if (!productUoms.Any(x => x.Id == packSpecProduct.TotalQuantityUOM.Id))
        {
            return ValidationResult.Fail("Unidade da Quantidade Total inválida");
        }

        return ValidationResult.Success();
    }
}
