/*
 * Fails a supply batch that does not reference a production batch by Id. Any batch with an Id
 * passes.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunSupplyBatchValidator
{
    public ValidationResult Validate(ProductionRunSupplyBatch productionRunSupplyBatch)
    {
        if (!productionRunSupplyBatch.ProductionBatchId.HasValue)
        {
            return ValidationResult.Fail("Lote de Produção de Fornecimento: Lote de Produção inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
