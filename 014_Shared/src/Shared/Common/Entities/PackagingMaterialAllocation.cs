/*
 * Maps one packaging material allocation row onto the app.PackMaterialAllocation table through
 * data-annotation attributes, pairing each nullable Guid key with a virtual navigation property
 * that resolves it. The class is partial and marked with GenerateShape so that PolyType can
 * generate a type shape for it alongside these annotations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;
using Shared.Common.Enums.JsonConverter;
using System.Text.Json.Serialization;
using PolyType;

namespace Shared.Common.Entities;

/// <summary>
/// Material allocation record.
/// </summary>
[Table("PackMaterialAllocation", Schema = "app")]
[GenerateShape]
public partial class PackagingMaterialAllocation : BaseDbEntity
{
    [Column("DocumentId")]
    public Guid? DocumentId { get; set; }

    [Column("ProductId")]
    public Guid? ProductId { get; set; }

    [Column("ProductPackagingId")]
    public Guid? ProductPackagingId { get; set; }

    /// <summary>
    /// This and the other decimal columns below declare TypeName "numeric", so the database column
    /// type is numeric rather than whatever default the provider would choose for decimal.
    /// </summary>
    [Column("UnitsPerPackage", TypeName = "numeric")]
    public decimal UnitsPerPackage { get; set; }

    [Column("Quantity", TypeName = "numeric")]
    public decimal Quantity { get; set; }

    [Column("UOMId")]
    public Guid? UOMId { get; set; }

    /// <summary>
    /// Required together with the null! initializer means UOMName and UOMAbbreviation start out
    /// null in C#, but they must be set before validation or saving. Values longer than 100 and 10
    /// characters respectively fail MaxLength.
    /// </summary>
    [Required]
    [MaxLength(100)]
    [Column("UOMName")]
    public string UOMName { get; set; } = null!;

    [Required]
    [MaxLength(10)]
    [Column("UOMAbbreviation")]
    public string UOMAbbreviation { get; set; } = null!;

    [Column("UOMFactor", TypeName = "numeric")]
    public decimal UOMFactor { get; set; }

    [Column("BaseQuantity", TypeName = "numeric")]
    public decimal BaseQuantity { get; set; }

    [Column("MainUOMId")]
    public Guid? MainUOMId { get; set; }

    [Column("MainUOMQuantity", TypeName = "numeric")]
    public decimal MainUOMQuantity { get; set; }

    [Column("UOMToMainFactor", TypeName = "numeric")]
    public decimal UOMToMainFactor { get; set; }

    [Column("OriginLocationId")]
    public Guid? OriginLocationId { get; set; }

    [Column("DestinationLocationId")]
    public Guid? DestinationLocationId { get; set; }

    [Column("LotId")]
    public Guid? LotId { get; set; }

    [Column("OriginHandlingUnitId")]
    public Guid? OriginHandlingUnitId { get; set; }

    [Column("DestinationHandlingUnitId")]
    public Guid? DestinationHandlingUnitId { get; set; }

    [Column("OutputLotId")]
    public Guid? OutputLotId { get; set; }

    /// <summary>
    /// The enum is nullable, so a row may carry no movement type. JSON serialization goes through
    /// JsonShortEnumRefConverter instead of the default enum handling.
    /// </summary>
    [Column("StockMovementType")]
    [JsonConverter(typeof(JsonShortEnumRefConverter<StockMovementType>))]
    public StockMovementType? StockMovementType { get; set; }

    [Column("PackSpecId")]
    public Guid? PackSpecId { get; set; }

    [Column("PackSpecMaterialId")]
    public Guid? PackSpecMaterialId { get; set; }

    [Column("LevelNumber")]
    public int? LevelNumber { get; set; }

    #region Navigation Properties

    /// <summary>
    /// Each navigation names its key with nameof. That is what tells UOM from MainUOM, the two
    /// locations, the two handling units, and Lot from OutputLot, where several navigations point
    /// at the same entity type.
    /// </summary>
    [ForeignKey(nameof(DocumentId))]
    public virtual Document? Document { get; set; }

    /// <summary>
    /// All navigations are virtual, which allows a lazy-loading proxy to override them.
    /// </summary>
    [ForeignKey(nameof(ProductId))]
    public virtual Product? Product { get; set; }

    [ForeignKey(nameof(ProductPackagingId))]
    public virtual ProductPackaging? ProductPackaging { get; set; }

    [ForeignKey(nameof(UOMId))]
    public virtual UOM? UOM { get; set; }

    [ForeignKey(nameof(MainUOMId))]
    public virtual UOM? MainUOM { get; set; }

    [ForeignKey(nameof(OriginLocationId))]
    public virtual Location? OriginLocation { get; set; }

    [ForeignKey(nameof(DestinationLocationId))]
    public virtual Location? DestinationLocation { get; set; }

    [ForeignKey(nameof(LotId))]
    public virtual Lot? Lot { get; set; }

    [ForeignKey(nameof(OriginHandlingUnitId))]
    public virtual HandlingUnit? OriginHandlingUnit { get; set; }

    [ForeignKey(nameof(DestinationHandlingUnitId))]
    public virtual HandlingUnit? DestinationHandlingUnit { get; set; }

    [ForeignKey(nameof(PackSpecId))]
    public virtual PackSpec? PackSpec { get; set; }

    [ForeignKey(nameof(PackSpecMaterialId))]
    public virtual PackSpecMaterial? PackSpecMaterial { get; set; }

    [ForeignKey(nameof(OutputLotId))]
    public virtual Lot? OutputLot { get; set; }

    #endregion
}
