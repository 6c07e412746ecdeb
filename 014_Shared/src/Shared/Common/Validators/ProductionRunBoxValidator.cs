/*
 * Requires a production box code of exactly nine characters. A null code gives a null length,
 * which is not 9, so it fails too.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunBoxValidator
{
    public static ValidationResult Validate(ProductionRunBox productionRunBox)
    {
        if (productionRunBox.BoxCode?.Length != 9)
        {
            return ValidationResult.Fail("Caixa de Produção: Código único inválido ou vazio: " + productionRunBox.BoxCode);
        }

        return ValidationResult.Success();
    }
}
