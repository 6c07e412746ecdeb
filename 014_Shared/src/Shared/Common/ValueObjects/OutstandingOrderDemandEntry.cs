using Shared.Common.Entities;

namespace Shared.Common.ValueObjects
{
    #region Internal Models
    /// <summary>
    /// One demand line: a promised day, customer, product and unit with a summed quantity.
    /// </summary>
    public record OutstandingOrderDemandEntry
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutstandingOrderDemandEntry"/> class.
        /// Used by serializers and auto-mapping mechanisms.
        /// </summary>
        public OutstandingOrderDemandEntry()
        {
        }

        public Guid DocumentId { get; set; }
        public Guid DocumentLineId { get; set; }
        public DateTime PromisedDeliveryDate { get; set; }
        public Customer Customer { get; set; } = null!;
        public Product Product { get; set; } = null!;
        public UOM Uom { get; set; } = null!;
        public decimal TotalQuantity { get; set; }
    }
    #endregion
}
