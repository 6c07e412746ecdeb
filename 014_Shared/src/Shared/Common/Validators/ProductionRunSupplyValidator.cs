/*
 * Validates one supply line of a production run. The lay date, infeed type, producer site, status
 * and zones are required in that order, and then its production batches are checked. The first
 * failure is returned.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunSupplyValidator
{
    private readonly ProductionRunSupplyBatchValidator _productionRunSupplyBatchValidator = new();

    public ValidationResult Validate(ProductionRunSupply productionRunSupply)
    {
        if (!productionRunSupply.LayDate.HasValue)
        {
            return ValidationResult.Fail("Fornecimento: Data de Postura inválida ou vazia");
        }

        if (!productionRunSupply.InfeedTypeCode.HasValue)
        {
            return ValidationResult.Fail("Fornecimento: Método Indrodução inválido ou vazio");
        }

        if (productionRunSupply.EggProducerSite == null)
        {
            return ValidationResult.Fail("Fornecimento: Estabelecimento de Posturo inválida ou vazio");
        }

        if (productionRunSupply.ProductionRunSupplyStatus == null)
        {
            return ValidationResult.Fail("Fornecimento: Estado inválido ou vazio");
        }

        if (string.IsNullOrWhiteSpace(productionRunSupply.ZonesStr))
        {
            return ValidationResult.Fail("Fornecimento: Zonas inválidas ou vazias");
        }

        // A null batch list becomes an empty list on the entity, so the Count check and the loop
        // below can run without a null check.
        productionRunSupply.ProductionRunSupplyBatches ??= [];

        // Only an "active" supply must have at least one batch. Supplies with other statuses may
        // have none.
        if (productionRunSupply.ProductionRunSupplyStatus.Code == "active" && productionRunSupply.ProductionRunSupplyBatches.Count == 0)
        {
            return ValidationResult.Fail("Fornecimento: Lote de Produção vazio ou inválido");
        }

        // Each batch is checked only for a production batch Id. The first failing result is
        // returned.
        foreach (ProductionRunSupplyBatch productionRunSupplyBatch in productionRunSupply.ProductionRunSupplyBatches)
        {
            ValidationResult productionRunSupplyBatchValidationResult = _productionRunSupplyBatchValidator.Validate(productionRunSupplyBatch);
            if (!productionRunSupplyBatchValidationResult.IsValid)
            {
                return productionRunSupplyBatchValidationResult;
            }
        }

        return ValidationResult.Success();
    }
}
