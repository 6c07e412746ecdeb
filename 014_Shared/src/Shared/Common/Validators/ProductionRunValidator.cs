/*
 * Validates a production run as a whole and returns the first failure. The header is checked
 * first: the date must fall inside a fixed window, and the grader, packing centre, origin and
 * destination locations and run status are required. Then production batches, supplies and
 * products are validated in that order by their own validators, and each collection is skipped
 * when null. Fixing the first reported error can reveal another error further along this order.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunValidator
{
    private readonly ProductionBatchValidator _productionBatchValidator = new();
    private readonly ProductionRunSupplyValidator _productionRunSupplyValidator = new();
    private readonly ProductionRunProductValidator _productionRunProductValidator = new();

    public ValidationResult Validate(ProductionRun productionRun)
    {
        // This is the same window used for production batches: on or after the fixed lower date,
        // and no later than two days past the local current time.
        if (productionRun.Date < new DateTime(2000, 1, 1) || productionRun.Date > DateTime.Now.AddDays(2))
        {
            return ValidationResult.Fail("Data inválida");
        }

        if (productionRun.EggGrader == null)
        {
            return ValidationResult.Fail("Classificadora inválida ou vazia");
        }

        if (productionRun.PackingCenterLocation == null)
        {
            return ValidationResult.Fail("Centro de Classificação inválido ou vazio");
        }

        if (productionRun.OriginLocation == null)
        {
            return ValidationResult.Fail("Armazem Componentes inválido ou vazio");
        }

        if (productionRun.DestinationLocation == null)
        {
            return ValidationResult.Fail("Armazem Produto Acabado inválido ou vazio");
        }

        if (productionRun.ProductionRunStatus == null)
        {
            return ValidationResult.Fail("Estado inválido ou vazio");
        }

        // Batches are checked with the static ProductionBatchValidator.Validate. Supplies and
        // products go through the instance validators held in the fields.
        foreach (ProductionBatch productionBatch in productionRun.ProductionBatches ?? [])
        {
            ValidationResult productionBatchValidationResult = ProductionBatchValidator.Validate(productionBatch);
            if (!productionBatchValidationResult.IsValid)
            {
                return productionBatchValidationResult;
            }
        }

        foreach (ProductionRunSupply productionRunSupply in productionRun.ProductionRunSupplies ?? [])
        {
            ValidationResult productionRunSupplyValidationResult = _productionRunSupplyValidator.Validate(productionRunSupply);
            if (!productionRunSupplyValidationResult.IsValid)
            {
                return productionRunSupplyValidationResult;
            }
        }

        foreach (ProductionRunProduct productionRunProduct in productionRun.ProductionRunProducts ?? [])
        {
            ValidationResult productionRunProductValidationResult = _productionRunProductValidator.Validate(productionRunProduct);
            if (!productionRunProductValidationResult.IsValid)
            {
                return productionRunProductValidationResult;
            }
        }

        return ValidationResult.Success();
    }
}
