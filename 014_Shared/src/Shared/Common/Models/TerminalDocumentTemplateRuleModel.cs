/*
 * Wraps a TerminalDocumentTemplateRule entity as a bindable model. Each property reads the entity
 * and writes back through SetProperty, so edits land on the entity itself. A rule ties a terminal
 * and a document type to a printer terminal, printer, report and copy count. Setting a navigation
 * object also sets its key.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class TerminalDocumentTemplateRuleModel : BaseEntityModel<TerminalDocumentTemplateRule, TerminalDocumentTemplateRuleModel>, IFactory<TerminalDocumentTemplateRule, TerminalDocumentTemplateRuleModel>
{
    public TerminalDocumentTemplateRuleModel() : this(new TerminalDocumentTemplateRule())
    {
    }

    public TerminalDocumentTemplateRuleModel(TerminalDocumentTemplateRule terminalDocumentTemplateRule) : base(terminalDocumentTemplateRule)
    {
    }

    public static TerminalDocumentTemplateRuleModel New(TerminalDocumentTemplateRule e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? TerminalId
    {
        get => _entity.TerminalId;
        set => SetProperty(_entity.TerminalId, value, _entity, (u, n) => u.TerminalId = n);
    }

    /// <summary>
    /// The private setter means this key changes only through the DocumentType setter, which copies
    /// the object's Id, or null when the object is null.
    /// </summary>
    public Guid? DocumentTypeId
    {
        get => _entity.DocumentTypeId;
        private set => SetProperty(_entity.DocumentTypeId, value, _entity, (u, n) => u.DocumentTypeId = n);
    }

    public Guid? PrinterTerminalId
    {
        get => _entity.PrinterTerminalId;
        private set => SetProperty(_entity.PrinterTerminalId, value, _entity, (u, n) => u.PrinterTerminalId = n);
    }

    public DocumentType? DocumentType
    {
        get => _entity.DocumentType;
        set
        {
            SetProperty(_entity.DocumentType, value, _entity, (u, n) => u.DocumentType = n);
            DocumentTypeId = value?.Id;
        }
    }

    public Terminal? PrinterTerminal
    {
        get => _entity.PrinterTerminal;
        set
        {
            SetProperty(_entity.PrinterTerminal, value, _entity, (u, n) => u.PrinterTerminal = n);
            PrinterTerminalId = value?.Id;
        }
    }

    public string Report
    {
        get => _entity.Report;
        set => SetProperty(_entity.Report, value, _entity, (u, n) => u.Report = n);
    }

    public string Printer
    {
        get => _entity.Printer;
        set => SetProperty(_entity.Printer, value, _entity, (u, n) => u.Printer = n);
    }

    public int NumCopies
    {
        get => _entity.NumCopies;
        set => SetProperty(_entity.NumCopies, value, _entity, (u, n) => u.NumCopies = n);
    }

    /// <summary>
    /// Held only in the model, never on the entity, so a model built from a stored rule starts with
    /// this null even when PrinterTerminalId and Printer are set.
    /// </summary>
    private TerminalPrinter? _terminalPrinter;
    /// <summary>The printer of another terminal the rule prints on; choosing one sets PrinterTerminalId and Printer.</summary>
    public TerminalPrinter? TerminalPrinter
    {
        get => _terminalPrinter;
        set
        {
            // When SetProperty reports no change, the setter returns before touching the entity's
            // printer fields.
            if (!SetProperty(ref _terminalPrinter, value))
                return;

            PrinterTerminalId = value?.TerminalId;
            // Clearing the choice leaves Printer as an empty string, not null.
            Printer = value?.Name ?? string.Empty;
        }
    }
}
