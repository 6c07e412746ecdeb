using Bogus;
using Shared.Common.Models.AppModels;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using Shared.Common.Attributes;
using Shared.Common.Entities.InventoryModule;
using Shared.Common.Entities.InventoryModule.Treatment;
using Shared.Common.Entities.MasterDataModule;
using Shared.Common.Enums;
using Shared.Common.Helpers;
using Shared.Common.Interface;
using Shared.Common.Interface.Abstracts;

namespace Shared.Common.Entities;

/// <summary>
/// A packaging material allocation
/// </summary>
[DisplayName("Packaging Material Allocation")]
[Description("A packaging material allocation")]
[JiuFigure("relationship: ReferencesOne packspecs as Pack Spec")]
[JiuFigure("relationship: ReferencesOne orderproccessdocuments as Document")]
[JiuFigure("relationship: ReferencesOne products as Product Product Package")]
[JiuFigure("relationship: ReferencesOne locations as Origin Location")]
[JiuFigure("relationship: ReferencesOne locations as Destination Location")]
[JiuFigure("relationship: ReferencesOne handlingunits as Origin Handling Unit")]
[JiuFigure("relationship: ReferencesOne handlingunits as Destination Handling Unit")]
[JiuFigure("relationship: ReferencesOne uoms as Main UOM<span class=\"ms-1\">+</span>")]
[JiuFigure("relationship: ReferencesOne uoms as UOM")]
[JiuFigure("relationship: ReferencesOne lots as Lot")]
[JiuFigure("relationship: ReferencesOne lots as Output Lot")]
public partial record PackagingMaterialAllocation
    : iBaseEntity, iOriginDestination, iProductUoMTrx, iVisualizable, iLotTrackable
{
    /// <summary>
    /// PackagingMaterialAllocation Unique identifier
    /// </summary>
    [Key]
    [DisplayName("Packaging Material LoadingUnit ID")]
    [PrimaryKey(1)]
    public override Guid Id { get; set; }

    /// <summary>
    /// Reference to DocumentHeadId if source is Pack Spec
    /// </summary>
    [DisplayName("Pack Spec AllocationItem ID")]
    [AdditionalMetadata("migration_page", "Pack Spec")]
    [JiuFigure(@"searchable")]
    public Guid? DocumentId { get; set; }

    /// <summary>
    /// Kept separate from DocumentId. The bulk insert in ApplicationDb does not copy this value,
    /// nor the UOM, lot, handling unit or location ids.
    /// </summary>
    [DisplayName("PackSpec ID")]
    [JiuFigure(@"searchable")]
    public Guid? PackSpecId { get; set; }

    /// <summary>
    /// Product id
    /// </summary>
    [JiuFigure(@"searchable displayproperty: ProductName")]
    public Guid? ProductId { get; set; }

    /// <summary>
    /// Product packaging id
    /// </summary>
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// Number of units for each package
    /// </summary>
    [DisplayName("Units per packaging material")]
    [AdditionalMetadata("migration_page", "Pack Spec")]
    public decimal UnitsPerPackage { get; set; }

    /// <summary>
    /// Number of packagings in the pack specification line
    /// </summary>
    [AdditionalMetadata("migration_page", "Pack Spec")]
    public decimal Quantity { get; set; }

    /// <summary>
    /// UnitOfMeasure id
    /// </summary>
    [JiuFigure(@"searchable displayproperty: UOMName")]
    public Guid? UOMId { get; set; }

    /// <summary>
    /// UnitOfMeasure name
    /// </summary>
    public string? UOMName { get; set; }

    /// <summary>
    /// UnitOfMeasure abbreviation
    /// </summary>
    public string? UOMAbbreviation { get; set; }

    /// <summary>
    /// UnitOfMeasure factor to primary uom
    /// </summary>
    public decimal UOMFactor { get; set; }

    /// <summary>
    /// BaseQuantity = UomFactor * Quantity
    /// </summary>
    public decimal BaseQuantity { get; set; }

    /// <summary>
    /// UnitOfMeasure id
    /// </summary>
    [JiuFigure(@"displayproperty: MainUOMName")]
    public Guid? MainUOMId { get; set; }

    /// <summary>
    /// Related UnitOfMeasure quantity
    /// </summary>
    public decimal MainUOMQuantity { get; set; }

    /// <summary>
    /// The main unit of measure's conversion factor to the local uom
    /// </summary>
    public decimal UOMToMainFactor { get; set; }

    /// <summary>
    /// The origin end of the iOriginDestination pair. It is shown as From Location and references
    /// locations as Origin Location. Null means no origin location.
    /// </summary>
    [DisplayName("From Location Id")]
    public Guid? OriginLocationId { get; set; }

    /// <summary>
    /// The destination end of the pair, shown as To Location. BaseQuantity is stored as given, not
    /// computed in this type. For example, UOMFactor 12 with Quantity 3 gives 36.
    /// </summary>
    [DisplayName("To Location Id")]
    public Guid? DestinationLocationId { get; set; }

    /// <summary>
    /// Lot id
    /// </summary>
    public Guid? LotId { get; set; }

    /// <summary>
    /// From Handling Unit Id
    /// </summary>
    public Guid? OriginHandlingUnitId { get; set; }

    /// <summary>
    /// To Handling Unit Id
    /// </summary>
    public Guid? DestinationHandlingUnitId { get; set; }

    /// <summary>
    /// Output lot
    /// </summary>
    public Guid? OutputLotId { get; set; }

    /// <summary>
    /// Stock movement type
    /// </summary>
    public StockMovementType? StockMovementType { get; set; }
}
