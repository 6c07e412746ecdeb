/*
 * Validates an offline shipment in two stages, header then lines, and returns the first failure
 * found. Validate runs ValidateHeader and reaches ValidateLines only if the header passes. Either
 * stage can also be called on its own. Stricter rules apply when the status code is Finished: a
 * shipment date is then required, along with at least one line and a non-zero allocated total.
 * Line checks go to OfflineShipmentLineValidator, which receives the shipment's status object
 * rather than its code.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class OfflineShipmentValidator
{
    private readonly OfflineShipmentLineValidator _offlineShipmentLineValidator = new();

    public ValidationResult ValidateHeader(OfflineShipment offlineShipment)
    {
        if (offlineShipment.Customer == null)
        {
            return ValidationResult.Fail("Cliente inválido ou vazio");
        }

        if (offlineShipment.OriginLocation == null)
        {
            return ValidationResult.Fail("Origem inválida ou vazia");
        }

        // Customer is known to be non-null at this point. A customer with a non-blank Gln also
        // requires a carrier.
        if (!string.IsNullOrWhiteSpace(offlineShipment.Customer?.Gln))
        {
            if (offlineShipment.Carrier == null)
            {
                return ValidationResult.Fail("Transportadora inválida ou vazia (Cliente EDI)");
            }
        }

        if (offlineShipment.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Finished)
        {
            // Only the date parts are compared. A shipment date earlier in the day than the
            // document date still passes, while one a calendar day earlier fails.
            if (!offlineShipment.ShipmentDate.HasValue || offlineShipment.ShipmentDate.Value.Date < offlineShipment.Date.Date)
            {
                return ValidationResult.Fail("Data de Expedição inválida ou vazia");
            }
        }

        return ValidationResult.Success();
    }

    public ValidationResult ValidateLines(OfflineShipment offlineShipment)
    {
        if (offlineShipment.OfflineShipmentStatusCode == OfflineShipmentStatusCode.Finished)
        {
            if (offlineShipment.OfflineShipmentLines == null || offlineShipment.OfflineShipmentLines.Count == 0)
            {
                return ValidationResult.Fail("Documento sem linhas!");
            }

            // The quantities of every allocation across all lines are summed. Lines with no
            // allocations add nothing, so a finished document whose lines have no allocations
            // fails here.
            if (offlineShipment.OfflineShipmentLines.SelectMany(dl => dl.OfflineShipmentLineAllocations ?? []).Sum(dla => dla.Quantity) == 0)
            {
                return ValidationResult.Fail("Para fechar o documento tem que haver algo a movimentar");
            }
        }

        // Lines are checked for every status, not only Finished. A null line list is treated as
        // empty.
        foreach (OfflineShipmentLine offlineShipmentLine in offlineShipment.OfflineShipmentLines ?? [])
        {
            ValidationResult offlineShipmentLineValidationResult = _offlineShipmentLineValidator.Validate(offlineShipmentLine, offlineShipment.OfflineShipmentStatus);
            if (!offlineShipmentLineValidationResult.IsValid)
            {
                return offlineShipmentLineValidationResult;
            }
        }

        return ValidationResult.Success();
    }

    public ValidationResult Validate(OfflineShipment offlineShipment)
    {
        ValidationResult offlineShipmentHeaderValidationResult = ValidateHeader(offlineShipment);
        if (!offlineShipmentHeaderValidationResult.IsValid)
        {
            return offlineShipmentHeaderValidationResult;
        }

        ValidationResult offlineShipmentLinesValidationResult = ValidateLines(offlineShipment);
        if (!offlineShipmentLinesValidationResult.IsValid)
        {
            return offlineShipmentLinesValidationResult;
        }

        return ValidationResult.Success();
    }
}
