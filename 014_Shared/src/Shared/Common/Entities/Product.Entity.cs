/*
 * A product with its references, GTIN, expiry days, type, units and egg attributes, the five
 * requirement values for lot traceability, and its child collections. The Has* properties are
 * derived from those requirement values and are marked NotMapped, so they are not stored. The
 * nested Includes class gives navigation names as constants so include lists use the real property
 * names.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// A product: eggs (raw, graded, packaged), packing material, consumables. The *Requirement values
/// say which traceability properties its lots carry (None: not used, Optional, Required).
/// </summary>
public class Product : BaseDbEntity
{
    public string Reference { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
    public int ExpirationDays { get; set; }
    public Guid? ProductTypeId { get; set; }
    /// <summary>
    /// UOMId is the product's own unit; the purchase, sales and operational UOM ids below are
    /// separate and each may be null.
    /// </summary>
    public Guid? UOMId { get; set; }
    public Guid? EggGradeId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? EggDefectId { get; set; }
    public Guid? StockTrackingTypeId { get; set; }
    public bool IsActive { get; set; }
    public bool HasQualityControl { get; set; }
    /// <summary>
    /// A new product can be bought and sold by default, while IsActive and HasQualityControl start
    /// false.
    /// </summary>
    public bool CanBePurchased { get; set; } = true;
    public bool CanBeSold { get; set; } = true;
    public Guid? DefaultPurchaseUOMId { get; set; }
    public Guid? DefaultSalesUOMId { get; set; }
    public Guid? OperationalUOMId { get; set; }
    public Guid? PackagingMaterialTypeId { get; set; }
    public string Barcode { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;

    /// <summary>
    /// These five mirror the requirement properties of LotType and Lot, one for each traceability
    /// property.
    /// </summary>
    public PropertyRequirement EggProductionSystemRequirement { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }

    #region Navigation

    public ProductType? ProductType { get; set; }
    public UOM? UOM { get; set; }
    public EggGrade? EggGrade { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public EggDefect? EggDefect { get; set; }
    public StockTrackingType? StockTrackingType { get; set; }
    public UOM? DefaultPurchaseUOM { get; set; }
    public UOM? DefaultSalesUOM { get; set; }
    public UOM? OperationalUOM { get; set; }
    public PackagingMaterialType? PackagingMaterialType { get; set; }

    /// <summary>
    /// The collections start as empty lists rather than null, so code can add to them or loop over
    /// them before anything is loaded; the single navigations above stay null until set.
    /// </summary>
    public List<BOM> BOMs { get; set; } = [];
    public List<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = [];
    public List<ProductPackaging> ProductPackagings { get; set; } = [];
    public List<ProductSupplier> ProductSuppliers { get; set; } = [];
    public List<ProductUom> ProductUoms { get; set; } = [];
    public List<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = [];
    public List<PackSpecProduct> PackSpecProducts { get; set; } = [];
    public List<EggGraderProductMapping> EggGraderProductMappings { get; set; } = [];
    public List<ProductLocationStockSetting> ProductLocationStockSettings { get; set; } = [];

    #endregion

    /// <summary>
    /// Each Has* flag is true unless its requirement is None, so Optional and Required both count;
    /// unlike Lot, Product has no Is*Required flags.
    /// </summary>
    [NotMapped]
    public bool HasEggProductionSystem => EggProductionSystemRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasEggProducerCode => EggProducerCodeRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasLayDate => LayDateRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasProductionDate => ProductionDateRequirement != PropertyRequirement.None;
    [NotMapped]
    public bool HasBestBeforeDate => BestBeforeDateRequirement != PropertyRequirement.None;

    /// <summary>
    /// Navigation names for include lists.
    /// </summary>
    public static class Includes
    {
        /// <summary>
        /// nameof yields the property name as a string, for example "ProductType", so renaming the
        /// navigation also changes every include list that uses these constants.
        /// </summary>
        public const string ProductType = nameof(Product.ProductType);
        public const string UOM = nameof(Product.UOM);
        public const string StockTrackingType = nameof(Product.StockTrackingType);
        public const string EggProductionSystem = nameof(Product.EggProductionSystem);
        public const string ProductPackagings = nameof(Product.ProductPackagings);
    }
}
