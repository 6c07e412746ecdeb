/*
 * Wraps a Terminal entity as a bindable model for editing a terminal's setup. Scalar properties
 * read the entity and write back through SetProperty, and each navigation setter also sets the
 * matching key, so object and key change together. The constructor mirrors the entity's quick
 * locations, printers and document template rules into observable collections. Print settings come
 * in groups of printer terminal, printer, report and copies for documents, pallet labels, exp
 * pallet labels and packaging labels. GetDocumentPrintOptions combines the per-type rules with the
 * document group into a DocumentPrintOptions, whose IsValid says whether it names enough to print.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class TerminalModel : BaseEntityModel<Terminal, TerminalModel>, IFactory<Terminal, TerminalModel>
{
    public TerminalModel() : this(new Terminal())
    {
    }

    /// <summary>
    /// A null entity collection is first replaced with an empty list, so SyncCollection always
    /// receives a list and the entity ends up holding one. Quick locations are wrapped by the given
    /// lambda, printers stay entities, and rules are synced without a lambda.
    /// </summary>
    public TerminalModel(Terminal terminal) : base(terminal)
    {
        terminal.TerminalQuickLocations ??= [];
        SyncCollection(terminal.TerminalQuickLocations, TerminalQuickLocations, e => new TerminalQuickLocationModel(e));
        terminal.TerminalPrinters ??= [];
        SyncCollection(terminal.TerminalPrinters, TerminalPrinters);
        terminal.TerminalDocumentTemplateRules ??= [];
        SyncCollection(terminal.TerminalDocumentTemplateRules, TerminalDocumentTemplateRules);
    }

    /// <summary>
    /// Get-only and filled by the constructor, so views bind to the same collection instances for
    /// the model's lifetime.
    /// </summary>
    public ObservableCollection<TerminalQuickLocationModel> TerminalQuickLocations { get; } = [];
    public ObservableCollection<TerminalPrinter> TerminalPrinters { get; } = [];
    public ObservableCollection<TerminalDocumentTemplateRuleModel> TerminalDocumentTemplateRules { get; } = [];

    /// <summary>Every terminal except a print server works at a location.</summary>
    public bool RequiresLocation => TerminalType != null && TerminalType.Code != TerminalType.PrintServerCode;

    /// <summary>Every terminal except a print server numbers its documents in a series.</summary>
    public bool RequiresSeries => TerminalType != null && TerminalType.Code != TerminalType.PrintServerCode;

    /// <summary>
    /// Where and how documents of the type are printed: the terminal's rule for the type, or else
    /// its document printer settings.
    /// </summary>
    public DocumentPrintOptions GetDocumentPrintOptions(Guid documentTypeId)
    {
        // The first rule in collection order whose DocumentTypeId matches wins; later duplicates
        // for the same type are ignored.
        var rule = TerminalDocumentTemplateRules.FirstOrDefault(r => r.DocumentTypeId == documentTypeId);
        // A matching rule is used whole, with no field-by-field fallback. For example, a rule with
        // an empty Printer gives options with an empty Printer, whose IsValid is false, even if
        // DocumentPrinter is set. Only when no rule matches do the terminal's document fields
        // apply.
        return rule != null
            ? new DocumentPrintOptions(rule.PrinterTerminalId, rule.Printer, rule.Report, rule.NumCopies)
            : new DocumentPrintOptions(DocumentPrinterTerminalId, DocumentPrinter, DocumentReport, DocumentNumCopies);
    }

    /// <summary>
    /// Written only to this field, never to the entity.
    /// </summary>
    private bool _isConnected;
    /// <summary>Whether the terminal is connected to the server now (not stored).</summary>
    public bool IsConnected
    {
        get => _isConnected;
        set => SetProperty(ref _isConnected, value);
    }

    /// <summary>
    /// Static factory that wraps an existing entity, exactly as the entity constructor does.
    /// </summary>
    public static TerminalModel New(Terminal e) => new(e);

    /// <summary>
    /// Read-only here: the model never assigns the terminal's key.
    /// </summary>
    public Guid? Id => _entity.Id;

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    /// <summary>
    /// This and every other Guid key with a private setter is set only by its navigation property's
    /// setter, which copies the object's Id, or null when the object is null.
    /// </summary>
    public Guid? DocumentPrinterTerminalId
    {
        get => _entity.DocumentPrinterTerminalId;
        private set => SetProperty(_entity.DocumentPrinterTerminalId, value, _entity, (u, n) => u.DocumentPrinterTerminalId = n);
    }

    /// <summary>
    /// Pallet label and exp pallet label printing each have their own printer terminal, printer,
    /// report and copies, separate from documents; GetDocumentPrintOptions does not read them.
    /// </summary>
    public Guid? PalletLabelPrinterTerminalId
    {
        get => _entity.PalletLabelPrinterTerminalId;
        private set => SetProperty(_entity.PalletLabelPrinterTerminalId, value, _entity, (u, n) => u.PalletLabelPrinterTerminalId = n);
    }

    public Guid? ExpPalletLabelPrinterTerminalId
    {
        get => _entity.ExpPalletLabelPrinterTerminalId;
        private set => SetProperty(_entity.ExpPalletLabelPrinterTerminalId, value, _entity, (u, n) => u.ExpPalletLabelPrinterTerminalId = n);
    }

    /// <summary>
    /// DocumentPrinter, DocumentReport and DocumentNumCopies, together with
    /// DocumentPrinterTerminalId, are the fallback GetDocumentPrintOptions uses when no rule exists
    /// for the document type.
    /// </summary>
    public string DocumentPrinter
    {
        get => _entity.DocumentPrinter;
        set => SetProperty(_entity.DocumentPrinter, value, _entity, (u, n) => u.DocumentPrinter = n);
    }

    public string DocumentReport
    {
        get => _entity.DocumentReport;
        set => SetProperty(_entity.DocumentReport, value, _entity, (u, n) => u.DocumentReport = n);
    }

    public int DocumentNumCopies
    {
        get => _entity.DocumentNumCopies;
        // Not range-checked here; a value of zero or less makes the resulting DocumentPrintOptions
        // invalid.
        set => SetProperty(_entity.DocumentNumCopies, value, _entity, (u, n) => u.DocumentNumCopies = n);
    }

    public string PalletLabelPrinter
    {
        get => _entity.PalletLabelPrinter;
        set => SetProperty(_entity.PalletLabelPrinter, value, _entity, (u, n) => u.PalletLabelPrinter = n);
    }

    public string PalletLabelReport
    {
        get => _entity.PalletLabelReport;
        set => SetProperty(_entity.PalletLabelReport, value, _entity, (u, n) => u.PalletLabelReport = n);
    }

    public int PalletLabelNumCopies
    {
        get => _entity.PalletLabelNumCopies;
        set => SetProperty(_entity.PalletLabelNumCopies, value, _entity, (u, n) => u.PalletLabelNumCopies = n);
    }

    public string ExpPalletLabelPrinter
    {
        get => _entity.ExpPalletLabelPrinter;
        set => SetProperty(_entity.ExpPalletLabelPrinter, value, _entity, (u, n) => u.ExpPalletLabelPrinter = n);
    }

    public string ExpPalletLabelReport
    {
        get => _entity.ExpPalletLabelReport;
        set => SetProperty(_entity.ExpPalletLabelReport, value, _entity, (u, n) => u.ExpPalletLabelReport = n);
    }

    public int ExpPalletLabelNumCopies
    {
        get => _entity.ExpPalletLabelNumCopies;
        set => SetProperty(_entity.ExpPalletLabelNumCopies, value, _entity, (u, n) => u.ExpPalletLabelNumCopies = n);
    }

    public Guid? TerminalTemplateId
    {
        get => _entity.TerminalTemplateId;
        private set => SetProperty(_entity.TerminalTemplateId, value, _entity, (u, n) => u.TerminalTemplateId = n);
    }

    public Guid? TerminalTypeId
    {
        get => _entity.TerminalTypeId;
        private set => SetProperty(_entity.TerminalTypeId, value, _entity, (u, n) => u.TerminalTypeId = n);
    }

    public Guid? LocationId
    {
        get => _entity.LocationId;
        private set => SetProperty(_entity.LocationId, value, _entity, (u, n) => u.LocationId = n);
    }

    public string TradeLotCodeAlgorithmKey
    {
        get => _entity.TradeLotCodeAlgorithmKey;
        set => SetProperty(_entity.TradeLotCodeAlgorithmKey, value, _entity, (u, n) => u.TradeLotCodeAlgorithmKey = n);
    }

    public Guid? SeriesId
    {
        get => _entity.SeriesId;
        private set => SetProperty(_entity.SeriesId, value, _entity, (u, n) => u.SeriesId = n);
    }

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    public Guid? ComponentLocationId
    {
        get => _entity.ComponentLocationId;
        private set => SetProperty(_entity.ComponentLocationId, value, _entity, (u, n) => u.ComponentLocationId = n);
    }

    public Guid? FinishedProductLocationId
    {
        get => _entity.FinishedProductLocationId;
        private set => SetProperty(_entity.FinishedProductLocationId, value, _entity, (u, n) => u.FinishedProductLocationId = n);
    }

    public bool IsJalmeRelPackagingPrintActive
    {
        get => _entity.IsJalmeRelPackagingPrintActive;
        set => SetProperty(_entity.IsJalmeRelPackagingPrintActive, value, _entity, (u, n) => u.IsJalmeRelPackagingPrintActive = n);
    }

    public BatchConfirmationPolicy? BatchConfirmationPolicy
    {
        get => _entity.BatchConfirmationPolicy;
        set => SetProperty(_entity.BatchConfirmationPolicy, value, _entity, (u, n) => u.BatchConfirmationPolicy = n);
    }

    public string FreedotFolder
    {
        get => _entity.FreedotFolder;
        set => SetProperty(_entity.FreedotFolder, value, _entity, (u, n) => u.FreedotFolder = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    /// <summary>
    /// Setting null clears both the navigation and LocationId; the navigation is written before the
    /// key.
    /// </summary>
    public Location? Location
    {
        get => _entity.Location;
        set
        {
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            LocationId = value?.Id;
        }
    }

    public Series? Series
    {
        get => _entity.Series;
        set
        {
            SetProperty(_entity.Series, value, _entity, (u, n) => u.Series = n);
            SeriesId = value?.Id;
        }
    }

    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set
        {
            SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }

    public Location? ComponentLocation
    {
        get => _entity.ComponentLocation;
        set
        {
            SetProperty(_entity.ComponentLocation, value, _entity, (u, n) => u.ComponentLocation = n);
            ComponentLocationId = value?.Id;
        }
    }

    public Location? FinishedProductLocation
    {
        get => _entity.FinishedProductLocation;
        set
        {
            SetProperty(_entity.FinishedProductLocation, value, _entity, (u, n) => u.FinishedProductLocation = n);
            FinishedProductLocationId = value?.Id;
        }
    }

    public TerminalTemplate? TerminalTemplate
    {
        get => _entity.TerminalTemplate;
        set
        {
            SetProperty(_entity.TerminalTemplate, value, _entity, (u, n) => u.TerminalTemplate = n);
            TerminalTemplateId = value?.Id;
        }
    }

    public TerminalType? TerminalType
    {
        get => _entity.TerminalType;
        set
        {
            SetProperty(_entity.TerminalType, value, _entity, (u, n) => u.TerminalType = n);
            TerminalTypeId = value?.Id;
            // RequiresLocation and RequiresSeries are computed from TerminalType and have no
            // setter, so their change notices are raised here. They are raised even when the type
            // is unchanged, since SetProperty's result is not checked. Choosing the print server
            // type turns both to false.
            OnPropertyChanged(nameof(RequiresLocation));
            OnPropertyChanged(nameof(RequiresSeries));
        }
    }

    /// <summary>
    /// A Terminal entity, not a TerminalModel; its Id becomes DocumentPrinterTerminalId, the
    /// printer terminal GetDocumentPrintOptions uses when no rule matches.
    /// </summary>
    public Terminal? DocumentPrinterTerminal
    {
        get => _entity.DocumentPrinterTerminal;
        set
        {
            SetProperty(_entity.DocumentPrinterTerminal, value, _entity, (u, n) => u.DocumentPrinterTerminal = n);
            // The key is assigned whether or not SetProperty changed anything, so object and key
            // cannot drift apart.
            DocumentPrinterTerminalId = value?.Id;
        }
    }

    public Terminal? PalletLabelPrinterTerminal
    {
        get => _entity.PalletLabelPrinterTerminal;
        set
        {
            SetProperty(_entity.PalletLabelPrinterTerminal, value, _entity, (u, n) => u.PalletLabelPrinterTerminal = n);
            PalletLabelPrinterTerminalId = value?.Id;
        }
    }

    public Terminal? ExpPalletLabelPrinterTerminal
    {
        get => _entity.ExpPalletLabelPrinterTerminal;
        set
        {
            SetProperty(_entity.ExpPalletLabelPrinterTerminal, value, _entity, (u, n) => u.ExpPalletLabelPrinterTerminal = n);
            ExpPalletLabelPrinterTerminalId = value?.Id;
        }
    }

    /// <summary>
    /// Packaging label settings form the fourth group, with the same pattern of a private key set
    /// through PackagingLabelPrinterTerminal.
    /// </summary>
    public Guid? PackagingLabelPrinterTerminalId
    {
        get => _entity.PackagingLabelPrinterTerminalId;
        private set => SetProperty(_entity.PackagingLabelPrinterTerminalId, value, _entity, (u, n) => u.PackagingLabelPrinterTerminalId = n);
    }

    public string PackagingLabelPrinter
    {
        get => _entity.PackagingLabelPrinter;
        set => SetProperty(_entity.PackagingLabelPrinter, value, _entity, (u, n) => u.PackagingLabelPrinter = n);
    }

    public string PackagingLabelReport
    {
        get => _entity.PackagingLabelReport;
        set => SetProperty(_entity.PackagingLabelReport, value, _entity, (u, n) => u.PackagingLabelReport = n);
    }

    public int PackagingLabelNumCopies
    {
        get => _entity.PackagingLabelNumCopies;
        set => SetProperty(_entity.PackagingLabelNumCopies, value, _entity, (u, n) => u.PackagingLabelNumCopies = n);
    }

    public Terminal? PackagingLabelPrinterTerminal
    {
        get => _entity.PackagingLabelPrinterTerminal;
        set
        {
            SetProperty(_entity.PackagingLabelPrinterTerminal, value, _entity, (u, n) => u.PackagingLabelPrinterTerminal = n);
            PackagingLabelPrinterTerminalId = value?.Id;
        }
    }
}

/// <summary>Printer terminal, printer, report and copies for printing a document.</summary>
public sealed record DocumentPrintOptions(Guid? PrinterTerminalId, string? Printer, string? ReportFileId, int NumCopies)
{
    /// <summary>
    /// All four parts must be present: a printer terminal key, a non-blank printer and report, and
    /// at least one copy. For example, options with a key, printer and report but zero copies are
    /// invalid, and so are options whose Printer is only spaces.
    /// </summary>
    public bool IsValid() => PrinterTerminalId.HasValue
                             && !string.IsNullOrWhiteSpace(Printer)
                             && !string.IsNullOrWhiteSpace(ReportFileId)
                             && NumCopies > 0;
}
