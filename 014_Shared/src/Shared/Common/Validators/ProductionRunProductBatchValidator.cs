/*
 * Checks a product batch of a production run. It must reference a production batch by Id, and
 * every box in it must pass ProductionRunBoxValidator. The first failing box result is returned.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunProductBatchValidator
{
    private readonly ProductionRunBoxValidator _productionRunBoxValidator = new();

    public ValidationResult Validate(ProductionRunProductBatch productionRunProductBatch)
    {
        if (!productionRunProductBatch.ProductionBatchId.HasValue)
        {
            return ValidationResult.Fail("Lote de Produção de Produto: Lote de Produção inválido ou vazio");
        }

        // A null box list is replaced with an empty one on the entity itself, so callers see an
        // empty list after validation.
        productionRunProductBatch.ProductionRunBoxes ??= [];

        foreach (ProductionRunBox productionRunBox in productionRunProductBatch.ProductionRunBoxes)
        {
            ValidationResult productionRunBoxValidator = ProductionRunBoxValidator.Validate(productionRunBox);
            if (!productionRunBoxValidator.IsValid)
            {
                return productionRunBoxValidator;
            }
        }

        return ValidationResult.Success();
    }
}
