/*
 * Holds one numbered component line of a bill of materials: the component product, a decimal
 * quantity in a unit of measure, and the owning bill's id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class BOMLine : BaseDbEntity
{
    public Guid? BOMId { get; set; }
    public int LineNumber { get; set; }
    public Guid? ProductId { get; set; }
    public decimal ProductQuantity { get; set; }
    public Guid? UOMId { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
