/*
 * Accepts a report file name made only of letters, digits, '-' and '_' that starts with a letter
 * or a digit.
 */
using Shared.Common.Common;

namespace Shared.Common.Validators;

public class ReportFileValidator
{
    public static ValidationResult Validate(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return ValidationResult.Fail("Nome inválido ou vazio");
        }

        // Leading whitespace fails here, as in " report", and so does "-report", while "report-1"
        // reaches the loop. char.IsLetterOrDigit also accepts non-ASCII letters such as é.
        if (!char.IsLetterOrDigit(name[0]))
        {
            return ValidationResult.Fail("Nome tem que começar com uma letra/numero");
        }

        foreach (char c in name)
        {
            if (!char.IsLetterOrDigit(c) && c != '-' && c != '_')
            {
                return ValidationResult.Fail("Nome só pode conter letras, números, '-' e '_'");
            }
        }

        return ValidationResult.Success();
    }
}
