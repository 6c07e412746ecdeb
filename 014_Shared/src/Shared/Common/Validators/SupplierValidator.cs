/*
 * Checks a supplier's required text fields and the uniqueness of its egg producer site codes,
 * returning the first failure as a ValidationResult, or Success when every check passes.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class SupplierValidator
{
    private readonly EggProducerCodeValidator _eggProducerCodeValidator = new EggProducerCodeValidator();

    /// <summary>
    /// Checks run in a fixed order (code, VAT number, name, then site codes), so a supplier that
    /// fails several checks gets only the first message.
    /// </summary>
    public static ValidationResult Validate(Supplier supplier)
    {
        if (string.IsNullOrWhiteSpace(supplier.Code))
        {
            return ValidationResult.Fail("Fornecedor - Código inválido ou vazio");
        }
        
        if (string.IsNullOrWhiteSpace(supplier.VatNumber))
        {
            return ValidationResult.Fail("Fornecedor - Nº Contribuinte inválido ou vazio");
        }
        
        if (string.IsNullOrWhiteSpace(supplier.Name))
        {
            return ValidationResult.Fail("Fornecedor - Nome inválido ou vazio");
        }
        
        
        // A null site list counts as empty and passes; codes that differ only in case count as
        // duplicates.
        var formatting = (supplier.EggProducerSites ?? [])
            .Select(x => x.Code)
            .ToList();

        if (formatting.Count != formatting.Distinct(StringComparer.OrdinalIgnoreCase).Count())
        {
           return ValidationResult.Fail("Fornecedor - Códigos de Produtor duplicados");
        }
        
        
        return ValidationResult.Success();
    }
    
    
    
}
