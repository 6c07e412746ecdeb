/*
 * Checks one offline shipment line and returns a failed ValidationResult at the first problem it
 * finds, with a message naming it. Product, unit, unit factor and product type are checked before
 * any allocation. Each allocation is then checked in list order against the shipment status passed
 * in.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Validators;

public class OfflineShipmentLineValidator
{
    private readonly OfflineShipmentLineAllocationValidator _offlineShipmentLineAllocationValidator = new();

    public ValidationResult Validate(OfflineShipmentLine offlineShipmentLine, OfflineShipmentStatus offlineShipmentStatus)
    {
        if (offlineShipmentLine.Product == null)
        {
            return ValidationResult.Fail("Existem linhas sem produto");
        }

        if (offlineShipmentLine.UOM == null)
        {
            return ValidationResult.Fail("Existem linhas sem unidade");
        }

        // Both the numerator and the denominator of the unit factor must be above zero, so a line
        // with a factor of 1/0 or 0/1 fails here.
        if (offlineShipmentLine.UOMToMainNumerator <= 0 || offlineShipmentLine.UOMToMainDenominator <= 0)
        {
            return ValidationResult.Fail("Existem linhas com fator de unidade inválido");
        }

        if (offlineShipmentLine.Product.ProductType == null)
        {
            return ValidationResult.Fail("Existem linhas com produto sem tipo");
        }

        // A null allocation list counts as empty, so a line without allocations passes this loop.
        // The first failing allocation's result is returned unchanged.
        foreach (OfflineShipmentLineAllocation offlineShipmentLineAllocation in offlineShipmentLine.OfflineShipmentLineAllocations ?? [])
        {
            ValidationResult offlineShipmentLineAllocationValidationResult = OfflineShipmentLineAllocationValidator.Validate(offlineShipmentLineAllocation, offlineShipmentStatus);
            if (!offlineShipmentLineAllocationValidationResult.IsValid)
            {
                return offlineShipmentLineAllocationValidationResult;
            }
        }

        return ValidationResult.Success();
    }
}
