/*
 * Checks one BOM line and returns the first failure found, testing product, quantity and UOM in
 * that order, so later checks are skipped once one fails.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class BomLineValidator
{
    public static ValidationResult Validate(BOMLine bomLine)
    {
        if (bomLine.Product is null)
            return ValidationResult.Fail("Produto inválido ou vazio");

        if (bomLine.ProductQuantity <= 0)
            return ValidationResult.Fail("Quantidade inválida ou vazia");

        if (bomLine.UOM is null)
            return ValidationResult.Fail("Unidade inválida ou vazia");

        return ValidationResult.Success();
    }
}
