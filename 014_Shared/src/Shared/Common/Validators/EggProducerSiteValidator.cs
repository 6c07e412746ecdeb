/*
 * Accepts an egg producer site only when its code is not null, empty or white space; nothing else
 * on the site is checked.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EggProducerSiteValidator
{
    public ValidationResult Validate(EggProducerSite eggProducerSite)
    {
        if (string.IsNullOrWhiteSpace(eggProducerSite.Code))
            return ValidationResult.Fail("Local de Produção - Código inválido ou vazio");

        return ValidationResult.Success();
    }
}
