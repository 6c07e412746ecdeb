/*
 * A line of a document. It records the product and its reference, a quantity with the unit's name
 * and abbreviation copied onto the line, the same quantity in the main unit, and the conversion
 * between the two units. A line may point to the line of another document it came from, and its
 * allocations spread it over lots, handling units and locations.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class DocumentLine : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public int LineNumber { get; set; }
    /// <summary>
    /// New lines default to the Item type.
    /// </summary>
    public DocumentLineType DocumentLineType { get; set; } = DocumentLineType.Item;
    public string Description { get; set; } = string.Empty;
    public Guid? ProductId { get; set; }
    public string ProductReference { get; set; } = string.Empty;
    public Guid? ProductPackagingId { get; set; }
    public Guid? BOMId { get; set; }
    /// <summary>
    /// OrderedQuantity and Quantity are separate values, and each starts at 0.
    /// </summary>
    public decimal OrderedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The conversion from the line's unit to the main unit is kept as a long numerator and
    /// denominator rather than as a decimal, so ratios such as 1/3 stay exact.
    /// </summary>
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    /// <summary>
    /// Both origin ids stay null for lines that were not copied from another document.
    /// </summary>
    public Guid? OriginDocumentId { get; set; }
    public Guid? OriginDocumentLineId { get; set; }

    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public BOM? BOM { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Document? OriginDocument { get; set; }
    public DocumentLine? OriginDocumentLine { get; set; }

    public List<DocumentLineAllocation>? DocumentLineAllocations { get; set; }

    /// <summary>
    /// The line number the line had in the document it was copied from (kept while building the new
    /// document; not stored).
    /// </summary>
    [NotMapped]
    public int? OriginDocumentLineNumber { get; set; }
}
