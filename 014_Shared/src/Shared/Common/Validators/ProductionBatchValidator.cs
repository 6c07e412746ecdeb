/*
 * Checks a production batch. Its production and start times must fall inside a fixed window, the
 * lot sequence must be positive, and a batch code and a packing centre location are required.
 */
using System;
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class ProductionBatchValidator
{
    public static ValidationResult Validate(ProductionBatch productionBatch)
    {
        // The upper bound is the local DateTime.Now plus two days, so a date one day ahead passes
        // and a date three days ahead fails. The lower bound is the fixed date written in the
        // code.
        if (productionBatch.ProductionDate < new DateTime(2000, 1, 1) || productionBatch.ProductionDate > DateTime.Now.AddDays(2))
        {
            return ValidationResult.Fail("Batch: Data de produção inválida");
        }

        if (productionBatch.StartDateTime < new DateTime(2000, 1, 1) || productionBatch.StartDateTime > DateTime.Now.AddDays(2))
        {
            return ValidationResult.Fail("Batch: Data de inicio inválida");
        }

        if (productionBatch.LotSequenceNumber <= 0)
        {
            return ValidationResult.Fail("Batch: Sequencia de Lot inválido");
        }

        if (string.IsNullOrWhiteSpace(productionBatch.BatchCode))
        {
            return ValidationResult.Fail("Batch: Codigo de Lot inválido");
        }

        if (productionBatch.PackingCenterLocation == null)
        {
            return ValidationResult.Fail("Batch: Centro de Classificação inválido ou vazio");
        }

        return ValidationResult.Success();
    }
}
