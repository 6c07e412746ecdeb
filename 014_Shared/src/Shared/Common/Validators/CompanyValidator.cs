/*
 * Validates a company's required VAT number and name, and checks the GS1 prefix only when one is
 * given.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Shared.Common.Validators;

public class CompanyValidator
{
    public static ValidationResult Validate(Company company)
    {
        if (string.IsNullOrWhiteSpace(company.VatNumber))
            return ValidationResult.Fail("Nº Contribuinte inválido ou vazio");

        if (string.IsNullOrWhiteSpace(company.Name))
            return ValidationResult.Fail("Nome inválido ou vazio");
        
        // A null, empty or whitespace prefix is accepted as absent, while a non-blank one must
        // pass Gs1Util's company prefix check.
        if (!string.IsNullOrWhiteSpace(company.GS1Prefix) && !Gs1Util.ValidateGs1CompanyPrefix(company.GS1Prefix))
            return ValidationResult.Fail("Prefixo GS1 inválido");
        
        return ValidationResult.Success();
    }
}
