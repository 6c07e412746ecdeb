/*
 * Checks one offline shipment allocation for a product, a unit and a quantity that is not
 * negative, in that order, and returns the first failure.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Validators;

public class OfflineShipmentLineAllocationValidator
{
    public static ValidationResult Validate(OfflineShipmentLineAllocation offlineShipmentLineAllocation, OfflineShipmentStatus offlineShipmentStatus)
    {
        // Only the loaded Product and UOM objects are tested, not ids, so both navigations must be
        // loaded before validating.
        if (offlineShipmentLineAllocation.Product == null)
        {
            return ValidationResult.Fail("Existem alocações sem produto");
        }

        if (offlineShipmentLineAllocation.UOM == null)
        {
            return ValidationResult.Fail("Existem alocações sem unidade");
        }

        // A quantity of zero passes.
        if (offlineShipmentLineAllocation.Quantity < 0)
        {
            return ValidationResult.Fail("Existem alocações com quantidade negativa");
        }

        return ValidationResult.Success();
    }
}
