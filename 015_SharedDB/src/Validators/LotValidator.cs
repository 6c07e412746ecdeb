/*
 * Checks a lot without touching the database and returns the first failure found. First it needs a
 * code and a lot type. Then each traceability field must be present when either the lot's own flag
 * requires it or the product marks it as Required. The fixed order of the checks decides which
 * message the caller sees when several fields are missing.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

/// <summary>
/// Checks a lot before it is stored: a code and a lot type, and the traceability data its
/// requirements (or, when given, the product's) make compulsory. Stops at the first failure.
/// </summary>
public class LotValidator
{
    public ValidationResult Validate(Lot lot, Product? product)
    {
        if (string.IsNullOrWhiteSpace(lot.Code))
        {
            return ValidationResult.Fail("Código inválido ou vazio");
        }

        if (lot.LotTypeId == null)
        {
            return ValidationResult.Fail("Tipo de lote inválido ou vazio");
        }

        // With no product, only the lot's own flags count. With a product, a Required product
        // setting makes the field compulsory even when the lot's flag is false. Any other product
        // setting leaves the decision to the lot's flag.
        bool requiresEggProductionSystem = lot.IsEggProductionSystemRequired || (product?.EggProductionSystemRequirement == Shared.Common.Enums.PropertyRequirement.Required);
        bool requiresEggProducerCode = lot.IsEggProducerCodeRequired || (product?.EggProducerCodeRequirement == Shared.Common.Enums.PropertyRequirement.Required);
        bool requiresLayDate = lot.IsLayDateRequired || (product?.LayDateRequirement == Shared.Common.Enums.PropertyRequirement.Required);
        bool requiresProductionDate = lot.IsProductionDateRequired || (product?.ProductionDateRequirement == Shared.Common.Enums.PropertyRequirement.Required);
        bool requiresBestBeforeDate = lot.IsBestBeforeDateRequired || (product?.BestBeforeDateRequirement == Shared.Common.Enums.PropertyRequirement.Required);

        if (requiresEggProductionSystem && lot.EggProductionSystemId == null)
        {
            return ValidationResult.Fail("Modo de produção obrigatório");
        }

        // A producer code made only of whitespace counts as missing, the same as for the lot code.
        if (requiresEggProducerCode && string.IsNullOrWhiteSpace(lot.EggProducerCode))
        {
            return ValidationResult.Fail("Código de produtor obrigatório");
        }

        if (requiresLayDate && lot.LayDate == null)
        {
            return ValidationResult.Fail("Data de postura obrigatória");
        }

        if (requiresProductionDate && lot.ProductionDate == null)
        {
            return ValidationResult.Fail("Data de produção obrigatória");
        }

        if (requiresBestBeforeDate && lot.BestBeforeDate == null)
        {
            return ValidationResult.Fail("Data de validade obrigatória");
        }

        // Reached only when the code, the lot type and every required field are present.
        return ValidationResult.Success();
    }
}
