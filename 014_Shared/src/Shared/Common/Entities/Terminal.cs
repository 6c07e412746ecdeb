/*
 * Entity holding one terminal's configuration. For each output (documents, pallet labels, Exp
 * pallet labels, packaging labels) it keeps an optional link to another Terminal, a printer name,
 * a report name and a copy count. It also points to its location, series, egg grader, component
 * and finished-product locations, template and type, and owns lists of quick locations, printers
 * and document template rules.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class Terminal : BaseDbEntity
{
	#region Properties

	public string Name { get; set; } = string.Empty;
	public string Code { get; set; } = string.Empty;

	/// <summary>
	/// Each of these optional ids refers to another Terminal row. The matching navigation
	/// properties further down make this entity reference itself.
	/// </summary>
	public Guid? DocumentPrinterTerminalId { get; set; }
	public Guid? PalletLabelPrinterTerminalId { get; set; }
	public Guid? ExpPalletLabelPrinterTerminalId { get; set; }

	public string DocumentPrinter { get; set; } = string.Empty;
	public string DocumentReport { get; set; } = string.Empty;
	/// <summary>
	/// Copy counts start at 1 on a new instance, rather than the int default of 0.
	/// </summary>
	public int DocumentNumCopies { get; set; } = 1;

	public string PalletLabelPrinter { get; set; } = string.Empty;
	public string PalletLabelReport { get; set; } = string.Empty;
	public int PalletLabelNumCopies { get; set; } = 1;

	public string ExpPalletLabelPrinter { get; set; } = string.Empty;
	public string ExpPalletLabelReport { get; set; } = string.Empty;
	public int ExpPalletLabelNumCopies { get; set; } = 1;

	public Guid? TerminalTemplateId { get; set; }
	public Guid? TerminalTypeId { get; set; }

	public Guid? LocationId { get; set; }
	
	/// <summary>
	/// A plain string key that is empty by default. This entity does not check it against any set
	/// of allowed values.
	/// </summary>
	public string TradeLotCodeAlgorithmKey { get; set; } = string.Empty;

	public Guid? SeriesId { get; set; }
	
	public Guid? EggGraderId { get; set; }

	/// <summary>
	/// These are two Location links separate from LocationId, each with its own navigation property
	/// below.
	/// </summary>
	public Guid? ComponentLocationId { get; set; }
	public Guid? FinishedProductLocationId { get; set; }

	public bool IsJalmeRelPackagingPrintActive { get; set; }

	/// <summary>
	/// Política de confirmação de lote de produção para este terminal.
	/// </summary>
	public BatchConfirmationPolicy? BatchConfirmationPolicy { get; set; }

	public string FreedotFolder { get; set; } = string.Empty;
	public bool IsActive { get; set; }

	#endregion

	#region Navigation

	public Location? Location { get; set; }
	public Series? Series { get; set; }
	public EggGrader? EggGrader { get; set; }
	public Location? ComponentLocation { get; set; }
	public Location? FinishedProductLocation { get; set; }

	public TerminalTemplate? TerminalTemplate { get; set; }
	public TerminalType? TerminalType { get; set; }
	/// <summary>
	/// The child collections are nullable and stay null until they are assigned or loaded, so check
	/// for null before enumerating them.
	/// </summary>
	public List<TerminalQuickLocation>? TerminalQuickLocations { get; set; }
	public List<TerminalPrinter>? TerminalPrinters { get; set; }
	public List<TerminalDocumentTemplateRule>? TerminalDocumentTemplateRules { get; set; }

	public Terminal? DocumentPrinterTerminal { get; set; }
	public Terminal? PalletLabelPrinterTerminal { get; set; }
	public Terminal? ExpPalletLabelPrinterTerminal { get; set; }

	/// <summary>
	/// The packaging-label group follows the same id, printer, report and copy-count pattern as the
	/// three groups above, and its self-reference is declared after it.
	/// </summary>
	public Guid? PackagingLabelPrinterTerminalId { get; set; }

	public string PackagingLabelPrinter { get; set; } = string.Empty;
	public string PackagingLabelReport { get; set; } = string.Empty;
	public int PackagingLabelNumCopies { get; set; } = 1;

	public Terminal? PackagingLabelPrinterTerminal { get; set; }

	#endregion
}

/// <summary>
/// Links a terminal to a location, ordered by SortOrder. Both foreign keys are nullable.
/// </summary>
public class TerminalQuickLocation : BaseDbEntity
{
	public Guid? TerminalId { get; set; }
	public Guid? LocationId { get; set; }
	public int SortOrder { get; set; }

	public Location? Location { get; set; }
}
