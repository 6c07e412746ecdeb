using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Enums;
using Shared.Common.Extensions;

namespace Shared.Common.Entities;

/// <summary>
/// Staging table: tracks product types processed for supplier orders and their per-type item counts.
/// </summary>
[Table("staging_supplier_product_type")]
[SuppressMessage("Design", "MA0016:Use collection abstraction")]
public partial class SupplierProductType : ObservableObject
{
    /// <summary>
    /// This is null when no user is recorded for the creation.
    /// </summary>
    [Column("created_by_user_id")]
    public Guid? CreatedByUserId { get; set; }

    /// <summary>
    /// This is null when no user is recorded for the last update.
    /// </summary>
    [Column("updated_by_user_id")]
    public Guid? UpdatedByUserId { get; set; }

    /// <summary>
    /// The default is taken when the object is constructed, and it is UTC. A DATETIME column stores
    /// no offset, so the zone is not kept in the database. Code reading it back must treat the
    /// value as UTC by convention.
    /// </summary>
    [Column("created_at", TypeName = "DATETIME")]
    public virtual DateTime CreatedAt { get; set; } = DateTimeExtensions.UtcNow;

    /// <summary>
    /// This is initialized separately from CreatedAt at construction, so the two may not be exactly
    /// equal. Later edits do not change it through anything in this class.
    /// </summary>
    [Column("updated_at", TypeName = "DATETIME")]
    public virtual DateTime UpdatedAt { get; set; } = DateTimeExtensions.UtcNow;

    /// <summary>
    /// New rows start with this false. It is stored as a BIT column.
    /// </summary>
    [Column("is_deleted", TypeName = "BIT")]
    public bool IsDeleted { get; set; }
}

/// <summary>
/// Warehouse terminal (palletizing station) configuration:
/// identification, location, printing defaults, cross-terminal printer routing, and flags.
/// </summary>
[Table("terminals")]
[SuppressMessage("Design", "MA0016:Use collection abstraction")]
public class Terminal
{
    /// <summary>
    /// Human-readable unique name of the terminal.
    /// </summary>
    [Column("name")]
    [Required]
    [StringLength(64)]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Stable unique code of the terminal (e.g. used in imports).
    /// </summary>
    [Column("code")]
    [Required]
    [StringLength(128)]
    public string Code { get; set; } = string.Empty;

    /// <summary>
    /// Fully-qualified underlying printer to use for document (report) prints.
    /// </summary>
    [Column("document_printer")]
    [StringLength(300)]
    public string? DocumentPrinter { get; set; }

    /// <summary>
    /// Optional cross-terminal printer: when set, document prints are routed to the printer of that terminal.
    /// </summary>
    [Column("document_printer_terminal_id")]
    public Guid? DocumentPrinterTerminalId { get; set; }

    /// <summary>
    /// Default Stimulsoft report file name (without extension) used for document prints.
    /// </summary>
    [Column("document_report")]
    [StringLength(128)]
    public string? DocumentReport { get; set; }

    /// <summary>
    /// Default number of copies for document prints.
    /// </summary>
    [Column("document_num_copies")]
    public int DocumentNumCopies { get; set; } = 1;

    /// <summary>
    /// Fully-qualified underlying printer to use for standard pallet label prints.
    /// </summary>
    [Column("pallet_label_printer")]
    [StringLength(300)]
    public string? PalletLabelPrinter { get; set; }

    /// <summary>
    /// Optional cross-terminal printer: when set, standard pallet label prints are routed to the printer of that terminal.
    /// </summary>
    [Column("pallet_label_printer_terminal_id")]
    public Guid? PalletLabelPrinterTerminalId { get; set; }

    /// <summary>
    /// Default Stimulsoft report file name (without extension) used for standard pallet label prints.
    /// </summary>
    [Column("pallet_label_report")]
    [StringLength(128)]
    public string? PalletLabelReport { get; set; }

    /// <summary>
    /// Default number of copies for standard pallet label prints.
    /// </summary>
    [Column("pallet_label_num_copies")]
    public int PalletLabelNumCopies { get; set; } = 1;

    /// <summary>
    /// Fully-qualified underlying printer to use for Export pallet label prints.
    /// </summary>
    [Column("exp_pallet_label_printer")]
    [StringLength(300)]
    public string? ExpPalletLabelPrinter { get; set; }

    /// <summary>
    /// Optional cross-terminal printer: when set, Export pallet label prints are routed to the printer of that terminal.
    /// </summary>
    [Column("exp_pallet_label_printer_terminal_id")]
    public Guid? ExpPalletLabelPrinterTerminalId { get; set; }

    /// <summary>
    /// Default Stimulsoft report file name (without extension) used for Export pallet label prints.
    /// </summary>
    [Column("exp_pallet_label_report")]
    [StringLength(128)]
    public string? ExpPalletLabelReport { get; set; }

    /// <summary>
    /// Default number of copies for Export pallet label prints.
    /// </summary>
    [Column("exp_pallet_label_num_copies")]
    public int ExpPalletLabelNumCopies { get; set; } = 1;

    /// <summary>
    /// Fully-qualified underlying printer to use for packaging label prints.
    /// </summary>
    [Column("packaging_label_printer")]
    [StringLength(300)]
    public string? PackagingLabelPrinter { get; set; }

    /// <summary>
    /// Optional cross-terminal printer: when set, packaging label prints are routed to the printer of that terminal.
    /// </summary>
    [Column("packaging_label_printer_terminal_id")]
    public Guid? PackagingLabelPrinterTerminalId { get; set; }

    /// <summary>
    /// Default Stimulsoft report file name (without extension) used for packaging label prints.
    /// </summary>
    [Column("packaging_label_report")]
    [StringLength(128)]
    public string? PackagingLabelReport { get; set; }

    /// <summary>
    /// Default number of copies for packaging label prints.
    /// </summary>
    [Column("packaging_label_num_copies")]
    public int PackagingLabelNumCopies { get; set; } = 1;

    /// <summary>
    /// Optional terminal template assigned to operator accounts using this terminal.
    /// </summary>
    [Column("terminal_template_id")]
    public Guid? TerminalTemplateId { get; set; }

    /// <summary>
    /// Optional layout to use from the terminal type. When set, takes precedence over the type's default layout.
    /// </summary>
    [Column("terminal_type_id")]
    public Guid? TerminalTypeId { get; set; }

    /// <summary>
    /// This is the foreign key for the Location navigation. Null means the terminal has no location
    /// assigned.
    /// </summary>
    [Column("location_id")]
    public Guid? LocationId { get; set; }

    /// <summary>
    /// Tag series (sequence/company/prefix) to use for this terminal's pallet tags.
    /// When null, the resolution service falls back to the first active series.
    /// </summary>
    [Column("series_id")]
    public Guid? SeriesId { get; set; }

    /// <summary>
    /// Optional anchor device for per-assignment <see cref="eMachineTypeEnum.EggGrader"/>
    /// resolution. When null and the terminal is itself a grader, the terminal's own id is
    /// used as the fallback anchor.
    /// </summary>
    [Column("egg_grader_id")]
    public Guid? EggGraderId { get; set; }

    /// <summary>
    /// Location of the component side (e.g. the hopper holding eggs the grader consumes).
    /// </summary>
    [Column("component_location_id")]
    public Guid? ComponentLocationId { get; set; }

    /// <summary>
    /// Default location where newly created products are placed by this terminal.
    /// </summary>
    [Column("finished_product_location_id")]
    public Guid? FinishedProductLocationId { get; set; }

    /// <summary>
    /// This is nullable and at most 16 characters. Longer keys fail the StringLength validation and
    /// do not fit the mapped column.
    /// </summary>
    [Column("trade_lot_code_algorithm_key")]
    [StringLength(16)]
    public string? TradeLotCodeAlgorithmKey { get; set; }

    /// <summary>
    /// When true, pallet label prints are combined into a single document with packaging labels.
    /// </summary>
    [Column("is_jalmerel_packaging_print_active")]
    public bool IsJalmeRelPackagingPrintActive { get; set; }

    /// <summary>
    /// Optional absolute path to the Freedot Suite data folder (containing
    /// <c>service-config.json</c>, <c>recipes/</c>, <c>groups/</c>, <c>sequences/</c>).
    /// When set together with <see cref="MachineType.IsFreedot"/> on the device type, dispatches
    /// batch confirmations through <c>FreedotBatchConfirmationStrategy</c>.
    /// </summary>
    [Column("freedot_folder")]
    [StringLength(500)]
    public string? FreedotFolder { get; set; }

    /// <summary>
    /// Policy used to decide which batch confirmation strategy the terminal dispatches to.
    /// When null, the policy is inferred from <see cref="MachineType"/> flags.
    /// </summary>
    [Column("batch_confirmation_policy")]
    public BatchConfirmationPolicy? BatchConfirmationPolicy { get; set; }

    /// <summary>
    /// New terminals start active. A record must be cleared explicitly to be marked inactive.
    /// </summary>
    [Column("is_active", TypeName = "BIT")]
    public bool IsActive { get; set; } = true;

    /// <summary>
    /// Location, ComponentLocation and FinishedProductLocation all point at the same Location type.
    /// Each ForeignKey names its own id property so the three relationships stay separate. Without
    /// it, the mappings would be ambiguous and the ids could be crossed.
    /// </summary>
    [Display(Name = "Location")]
    [ForeignKey(nameof(LocationId))]
    public virtual Location? Location { get; set; }

    /// <summary>
    /// This is bound to SeriesId. A null SeriesId leaves it null, and the series is then resolved
    /// as described on SeriesId.
    /// </summary>
    [Display(Name = "Series")]
    [ForeignKey(nameof(SeriesId))]
    public virtual Series? Series { get; set; }

    /// <summary>
    /// This is bound to EggGraderId. When the id is null the navigation stays null, and grader
    /// fallback falls to the rule described on EggGraderId.
    /// </summary>
    [Display(Name = "Egg Grader")]
    [ForeignKey(nameof(EggGraderId))]
    public virtual EggGrader? EggGrader { get; set; }

    /// <summary>
    /// This shares the Location type with Location and FinishedProductLocation, but is bound only
    /// to ComponentLocationId.
    /// </summary>
    [Display(Name = "Component Location")]
    [ForeignKey(nameof(ComponentLocationId))]
    public virtual Location? ComponentLocation { get; set; }

    /// <summary>
    /// This is bound only to FinishedProductLocationId. Keep the key name in step if the id
    /// property is renamed.
    /// </summary>
    [Display(Name = "Finished Product Location")]
    [ForeignKey(nameof(FinishedProductLocationId))]
    public virtual Location? FinishedProductLocation { get; set; }

    /// <summary>
    /// This is bound to TerminalTemplateId. It is null when no template is assigned.
    /// </summary>
    [Display(Name = "Terminal Template")]
    [ForeignKey(nameof(TerminalTemplateId))]
    public virtual TerminalTemplate? TerminalTemplate { get; set; }

    /// <summary>
    /// This is bound to TerminalTypeId. It is null when the terminal has no type layout set.
    /// </summary>
    [Display(Name = "Terminal Type")]
    [ForeignKey(nameof(TerminalTypeId))]
    public virtual TerminalType? TerminalType { get; set; }

    /// <summary>
    /// Per-terminal quick locations. Empty when the terminal inherits the type's list.
    /// </summary>
    [Display(Name = "Quick Locations")]
    public virtual List<TerminalQuickLocation> TerminalQuickLocations { get; set; } = [];

    /// <summary>
    /// Printer entries attached directly to this terminal (representative/common printers not
    /// tied to a layer type).
    /// </summary>
    [Display(Name = "Printers")]
    public virtual List<TerminalPrinter> TerminalPrinters { get; set; } = [];

    /// <summary>
    /// Per-terminal document template rules. Empty when the terminal inherits from its terminal type.
    /// </summary>
    [Display(Name = "Document Template Rules")]
    public virtual List<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules { get; set; } = [];

    /// <summary>
    /// Optional cross-terminal printer: when set, document prints are routed to the printer of that terminal.
    /// </summary>
    [Display(Name = "Document Printer Terminal")]
    [ForeignKey(nameof(DocumentPrinterTerminalId))]
    public virtual Terminal? DocumentPrinterTerminal { get; set; }

    /// <summary>
    /// Optional cross-terminal printer: when set, standard pallet label prints are routed to the printer of that terminal.
    /// </summary>
    [Display(Name = "Pallet Label Printer Terminal")]
    [ForeignKey(nameof(PalletLabelPrinterTerminalId))]
    public virtual Terminal? PalletLabelPrinterTerminal { get; set; }
}
