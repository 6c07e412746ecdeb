/*
 * Validates a document in two stages, the header and then the lines, and stops at the first
 * failure, returning its reason. A reference counts as given when either its id or its navigation
 * object is set.
 */
using Shared.Common.Common;
using Shared.Common.Entities;

namespace Shared.Common.Validators;

public class DocumentValidator
{
    public ValidationResult Validate(Document document)
    {
        // The lines are checked only once the header passes, so a document failing both reports
        // only the header's reason.
        var header = ValidateHeader(document);

        return header.IsValid ? ValidateLines(document) : header;
    }

    /// <summary>The header: type, series and status.</summary>
    public ValidationResult ValidateHeader(Document document)
    {
        if (document.DocumentTypeId is null && document.DocumentType is null)
            return ValidationResult.Fail("Documento - Tipo de documento inválido ou vazio");

        if (document.SeriesId is null && document.Series is null)
            return ValidationResult.Fail("Documento - Série inválida ou vazia");

        if (document.DocumentStatusId is null && document.DocumentStatus is null)
            return ValidationResult.Fail("Documento - Estado inválido ou vazio");

        return ValidationResult.Success();
    }

    /// <summary>The lines: each with a product and a quantity not below zero.</summary>
    public ValidationResult ValidateLines(Document document)
    {
        // A null line collection passes. The first bad line ends the check, so later bad lines are
        // not reported.
        foreach (var line in document.DocumentLines ?? [])
        {
            if (line.ProductId is null && line.Product is null)
                return ValidationResult.Fail($"Documento - Linha {line.LineNumber}: produto inválido ou vazio");

            // Zero is accepted; only a negative quantity fails.
            if (line.Quantity < 0)
                return ValidationResult.Fail($"Documento - Linha {line.LineNumber}: quantidade inválida");
        }

        return ValidationResult.Success();
    }
}
