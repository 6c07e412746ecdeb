/*
 * Validates one product line of a production run, then each of its product batches in order, and
 * returns the first failure. The product, production state and best-before date are required. The
 * BOM is required only for packaged-egg products, and lanes are required only while the state code
 * is "inProgress".
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionRunProductValidator
{
    private readonly ProductionRunProductBatchValidator _productionRunProductBatchValidator = new();

    public ValidationResult Validate(ProductionRunProduct productionRunProduct)
    {
        if (productionRunProduct.Product == null)
        {
            return ValidationResult.Fail("Produção: Produto inválido ou vazio");
        }

        // Only the product's type Id is compared with ProductType.PackagedEggId. Products of other
        // types may have no BOM.
        if (productionRunProduct.Product.ProductTypeId == ProductType.PackagedEggId && productionRunProduct.BOM == null)
        {
            return ValidationResult.Fail("Produção: Ficha Técnica inválida ou vazia");
        }

        if (productionRunProduct.ProductionState == null)
        {
            return ValidationResult.Fail("Produção: Estado inválido ou vazio");
        }

        if (!productionRunProduct.BestBeforeDate.HasValue)
        {
            return ValidationResult.Fail("Produção: Data Validade inválida ou vazia");
        }

        // In this state, a blank LanesStr also writes the product Id, state and lanes to the
        // console before the check fails.
        if (productionRunProduct.ProductionState.Code == "inProgress")
        {
            if (string.IsNullOrWhiteSpace(productionRunProduct.LanesStr))
            {
                Console.WriteLine($"productionRunProduct {productionRunProduct.Id} - State: {productionRunProduct.ProductionState.Code}, LanesStr: {productionRunProduct.LanesStr}");
                return ValidationResult.Fail("Produção: Linhas inválidas ou vazias");
            }
        }

        // A null batch list becomes an empty list on the entity, and that list is then iterated.
        // Each batch goes through the instance validator held in the field.
        productionRunProduct.ProductionRunProductBatches ??= [];

        foreach (ProductionRunProductBatch productionRunProductBatch in productionRunProduct.ProductionRunProductBatches)
        {
            ValidationResult productionRunProductBatchValidator = _productionRunProductBatchValidator.Validate(productionRunProductBatch);
            if (!productionRunProductBatchValidator.IsValid)
            {
                return productionRunProductBatchValidator;
            }
        }

        return ValidationResult.Success();
    }
}
