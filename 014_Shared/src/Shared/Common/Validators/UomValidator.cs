/*
 * Validates a unit of measure: name and abbreviation are always required, then the rules split on
 * its type, and the first failing rule's message is returned.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class UomValidator
{
    public static ValidationResult Validate(UOM uom)
    {
        if (string.IsNullOrWhiteSpace(uom.Name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }
        
        if (string.IsNullOrWhiteSpace(uom.Abbreviation))
        {
            return ValidationResult.Fail("Abreviatura inválida ou vazia");
        }
        
        
        // Simple units need a category and a positive conversion factor; every other type needs
        // only a base unit, and its factor and category go unchecked.
        if (uom.UomType == UOM.UomTypeEnum.Simple)
        {
            if (uom.Category == null)
            {
                return ValidationResult.Fail("Categoria inválida ou vazia");
            }
            
            if (uom.Factor <= 0m)
            {
                return ValidationResult.Fail("Fator de Conversão inválido ou vazio");
            }
        }
        else
        {
            if (uom.BaseUom == null)
            {
                return ValidationResult.Fail("Unidade Base inválida ou vazia");
            }
        }
        
        return ValidationResult.Success();
    }
}
