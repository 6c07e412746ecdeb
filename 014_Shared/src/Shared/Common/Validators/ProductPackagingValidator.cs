/*
 * Checks a product packaging for a name, a unit, a positive quantity, a GTIN and at least one
 * packaging material line, in that order, and returns the first failure. The unit must appear by
 * Id in the list of product units passed in by the caller.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Shared.Common.Validators;

public class ProductPackagingValidator
{
    public static ValidationResult Validate(List<UOM> productUoms, ProductPackaging productPackaging)
    {
        if (string.IsNullOrWhiteSpace(productPackaging.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (productPackaging.UOM == null)
        {
            return ValidationResult.Fail("Unidade inválida ou vazia");
        }

        if (!productUoms.Any(x => x.Id == productPackaging.UOM.Id))
        {
            return ValidationResult.Fail("Unidade inválida");
        }

        if (productPackaging.Quantity <= 0)
        {
            return ValidationResult.Fail("Quantidade inválida ou vazia");
        }

        // The GTIN is always passed to GtinUtil, even when blank. Whether an empty GTIN is
        // accepted therefore depends on that helper.
        if (!GtinUtil.Validate(productPackaging.GTIN))
        {
            return ValidationResult.Fail("GTIN inválido: " + productPackaging.GTIN);
        }

        // A null line list counts as zero lines and fails.
        if ((productPackaging.ProductPackagingLines?.Count ?? 0) == 0)
        {
            return ValidationResult.Fail("Sem Materiais de Embalamento");
        }

        return ValidationResult.Success();
    }
}
