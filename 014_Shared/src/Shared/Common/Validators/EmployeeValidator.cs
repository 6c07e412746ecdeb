/*
 * Requires an employee's code and then its name to be non-blank. The method returns on the first
 * failure, so a record missing both reports only the code.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class EmployeeValidator
{
    public static ValidationResult Validate(Employee employee)
    {
        if (string.IsNullOrWhiteSpace(employee.Code))
            return ValidationResult.Fail("Funcionário - Código inválido ou vazio");

        if (string.IsNullOrWhiteSpace(employee.Name))
            return ValidationResult.Fail("Funcionário - Nome inválido ou vazio");

        return ValidationResult.Success();
    }
}
