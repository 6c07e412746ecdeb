/*
 * Validates a product and its child collections, and returns the first failure. Required header
 * fields come first. Next come rules that depend on the product type's code or LotType, and on the
 * purchase and sale flags. For packaged eggs, each packaging is checked against the product's own
 * alternative units. Suppliers and alternative units are then checked for every product type.
 * Because the first failure wins, a packaging error is reported before any error in the
 * alternative units it was checked against.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductValidator
{
    private readonly ProductPackagingValidator _productPackagingValidator = new();
    private readonly ProductSupplierValidator _productSupplierValidator = new();
    private readonly ProductUomValidator _productUomValidator = new();

    public ValidationResult Validate(Product product)
    {
        if (string.IsNullOrWhiteSpace(product.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        if (product.ProductType == null)
        {
            return ValidationResult.Fail("Tipo inválido ou vazio");
        }

        if (product.UOM == null)
        {
            return ValidationResult.Fail("Unidade inválida ou vazia");
        }

        if (product.StockTrackingType == null)
        {
            return ValidationResult.Fail("Controlo de Stock inválido ou vazio");
        }

        // When the type has a LotType whose code is anything other than "custom", stock must be
        // tracked by lot. A type with no LotType, or with "custom", allows any tracking type.
        if (product.ProductType.LotType != null)
        {
            if (product.ProductType.LotType.Code != "custom")
            {
                if (product.StockTrackingType.Code != "lot")
                {
                    return ValidationResult.Fail("Controlo de Stock inválido");
                }
            }
        }

        // Default purchase and sales units are required only when the matching flag is set.
        if (product.CanBePurchased)
        {
            if (product.DefaultPurchaseUOM == null)
            {
                return ValidationResult.Fail("Unidade de Compra predefinida inválida ou vazia");
            }
        }

        if (product.CanBeSold)
        {
            if (product.DefaultSalesUOM == null)
            {
                return ValidationResult.Fail("Unidade de Venda predefinida inválida ou vazia");
            }
        }

        // Raw eggs need a grade, a production system and a positive number of expiration days.
        // Other product types skip these checks.
        if (product.ProductType.Code == "rawegg")
        {
            if (product.EggGrade == null)
            {
                return ValidationResult.Fail("Categoria inválida ou vazia");
            }

            if (product.EggProductionSystem == null)
            {
                return ValidationResult.Fail("Modo de Produção inválido ou vazio");
            }

            if (product.ExpirationDays <= 0)
            {
                return ValidationResult.Fail("Dias de Validade inválido");
            }
        }

        if (product.ProductType.Code == "packagedegg")
        {
            if (product.ProductEggSizeMappings == null || product.ProductEggSizeMappings.Count == 0)
            {
                return ValidationResult.Fail("Tem que selecionar pelo menos um tamanho");
            }

            foreach (ProductPackaging productPackaging in product.ProductPackagings ?? [])
            {
                // The allowed units are the non-null UOM values of ProductUoms. If ProductUoms is
                // null the list is empty, so any packaging that has a unit fails the membership
                // check.
                ValidationResult productPackagingValidationResult = ProductPackagingValidator.Validate(product.ProductUoms?.Where(pu => pu.UOM != null).Select(pu => pu.UOM!).ToList() ?? [], productPackaging);
                if (!productPackagingValidationResult.IsValid)
                {
                    return productPackagingValidationResult;
                }
            }
        }

        foreach (ProductSupplier productSupplier in product.ProductSuppliers ?? [])
        {
            ValidationResult productSupplierValidationResult = ProductSupplierValidator.Validate(productSupplier);
            if (!productSupplierValidationResult.IsValid)
            {
                return productSupplierValidationResult;
            }
        }

        // Alternative units are validated only after packagings. A ProductUom with no UOM is left
        // out of the allowed list above, and it is reported here only if no earlier check failed.
        foreach (ProductUom ProductUom in product.ProductUoms ?? [])
        {
            ValidationResult productUomValidationResult = ProductUomValidator.Validate(ProductUom);
            if (!productUomValidationResult.IsValid)
            {
                return productUomValidationResult;
            }
        }

        return ValidationResult.Success();
    }
}
