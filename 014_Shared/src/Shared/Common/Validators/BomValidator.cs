/*
 * Validates a whole BOM. The header fields are checked first, then each line goes through
 * BomLineValidator in list order. Checking stops at the first failure, so the caller gets exactly
 * one message.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class BomValidator
{
    private readonly BomLineValidator _bomLineValidator = new();
    
    public ValidationResult Validate(BOM bom)
    {
        if (string.IsNullOrWhiteSpace(bom.Name))
            return ValidationResult.Fail("Fornecedor - Nome inválido ou vazio");
        
        if (bom.BaseQuantity <= 0)
            return ValidationResult.Fail("Quantidade base inválida ou vazia");
        
        if (bom.FreshEggQuantity <= 0)
            return ValidationResult.Fail("Quantidade de ovos inválida ou vazia");
        
        // A null or empty line list fails here, so the loop below only ever runs over at least one
        // line.
        if (bom.Lines == null || bom.Lines.Count == 0)
            return ValidationResult.Fail("Sem componentes");
        
        foreach (var bomLine in bom.Lines)
        {
            // The line's failure is returned unchanged, so its message does not say which line
            // failed.
            var bomLineResult = BomLineValidator.Validate(bomLine);

            if (!bomLineResult.IsValid)
                return bomLineResult;
        }
        
        return ValidationResult.Success();
    }
}
