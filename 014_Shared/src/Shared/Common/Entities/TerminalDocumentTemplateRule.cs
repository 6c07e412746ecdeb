/*
 * Rule linking a terminal and document type to a report, a printer name and a copy count,
 * optionally through a printer terminal. NumCopies defaults to one.
 */
namespace Shared.Common.Entities;

public class TerminalDocumentTemplateRule : BaseDbEntity
{
    public Guid? TerminalId { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public Guid? PrinterTerminalId { get; set; }

    public DocumentType DocumentType { get; set; }
    public Terminal PrinterTerminal { get; set; }

    public string Report { get; set; } = string.Empty;
    public string Printer { get; set; } = string.Empty;
    public int NumCopies { get; set; } = 1;
}
