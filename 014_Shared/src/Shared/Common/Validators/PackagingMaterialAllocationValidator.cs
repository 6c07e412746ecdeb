/*
 * Checks one packaging material allocation for the product, movement and location data it needs,
 * and returns the first failure. Product-level fields are checked first, so the lot rule at the
 * end can read Product.StockTrackingType.Code without meeting a null. A destination is required
 * only for the UsePackaging, ReturnPackaging and Transfer movement types. A lot is required only
 * when the product's tracking code is "lot".
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;


namespace Shared.Common.Validators;
public class PackagingMaterialAllocationValidator
{
    public static ValidationResult Validate(PackagingMaterialAllocation packagingMaterialAllocation, DocumentType documentType)
    {
        OperationTypeCode? documentTypeOperationTypeCode = documentType.OperationTypeCode;

        if (packagingMaterialAllocation.Product == null)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento sem produto");
        }

        if (packagingMaterialAllocation.Product.StockTrackingType == null)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento com produto sem tipo de rastreabilitdade");
        }

        if (packagingMaterialAllocation.Product.ProductType == null)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento com produto sem tipo de produto");
        }

        if (packagingMaterialAllocation.Product.ProductType == null)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento com produto sem tipo de produto");
        }

        // StockMovementType is nullable. An allocation with no movement type fails before the
        // location checks are reached.
        if (!packagingMaterialAllocation.StockMovementType.HasValue)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento sem tipo de movimento");
        }

        if (packagingMaterialAllocation.OriginLocation == null)
        {
            return ValidationResult.Fail("Existem detalhes de embalamento com origem inválida ou vazia");
        }

        // Movement types outside these three pass without a destination.
        if (packagingMaterialAllocation.StockMovementType is StockMovementType.UsePackaging or StockMovementType.ReturnPackaging or StockMovementType.Transfer)
        {
            if (packagingMaterialAllocation.DestinationLocation == null)
            {
                return ValidationResult.Fail("Existem detalhes de embalamento com destino inválido ou vazio");
            }
        }

        // The tracking code is compared exactly, so only "lot" triggers this check. A Lot whose
        // Code is blank fails in the same way as a missing Lot.
        if (packagingMaterialAllocation.Product.StockTrackingType.Code == "lot")
        {
            if (packagingMaterialAllocation.Lot == null || string.IsNullOrWhiteSpace(packagingMaterialAllocation.Lot.Code))
            {
                return ValidationResult.Fail("Existem detalhes de embalamento sem Lote atribuido");
            }
        }

        return ValidationResult.Success();
    }
}
