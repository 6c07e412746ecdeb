/*
 * Checks a product supplier link: a supplier Id is required, and a GTIN, when one is given, must
 * pass GtinUtil.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Shared.Common.Validators;

public class ProductSupplierValidator
{
    public static ValidationResult Validate(ProductSupplier productSupplier)
    {
        if (!productSupplier.SupplierId.HasValue)
        {
            return ValidationResult.Fail("Fornecedor inválido ou vazio");
        }

        // A blank or null GTIN skips the check entirely, so a GTIN is optional here, unlike in
        // packagings.
        if (!string.IsNullOrWhiteSpace(productSupplier.GTIN))
        {
            if (!GtinUtil.Validate(productSupplier.GTIN))
            {
                return ValidationResult.Fail("Fornecedor - GTIN inválido: " + productSupplier.GTIN);
            }
        }

        return ValidationResult.Success();
    }
}
