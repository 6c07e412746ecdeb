/*
 * Groups the demand for one product, optionally tied to an egg producer code, with the stock lines
 * that can cover it. Each line points back to this parent. The two ID sets record which
 * production-run supplies and products are involved. The name combines product and producer code.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Common.Models
{
    public class ProductionReplenishmentModel
    {
        public required Product Product { get; set; }
        public required string EggProducerCode { get; set; }
        public required decimal Quantity { get; set; }
        public required decimal Stock { get; set; }
        public required UOM Uom { get; set; }
        public required bool IsRequired { get; set; }
        public required bool IsAutoConsumable { get; set; }
        public required bool IsRunningLow { get; set; }

        public List<ProductionReplenishmentLineModel> Lines = new List<ProductionReplenishmentLineModel>();

        public HashSet<Guid> ProductionRunSupplyIds = new HashSet<Guid>();
        public HashSet<Guid> ProductionRunProductIds = new HashSet<Guid>();

        /// <summary>
        /// Skips lines without a stock level and returns the first line that has one, or null when
        /// none does.
        /// </summary>
        public ProductionReplenishmentLineModel FirstLineInQueue => Lines.FirstOrDefault(x => x.StockLevel != null);

        public string Name
        {
            get
            {

                if (Product == null)
                {
                    return string.Empty;
                }

                string name = Product.Name;
                // An empty or whitespace code leaves the bare product name, while "Flour" with
                // code "A1" becomes "Flour - A1".
                if (!string.IsNullOrWhiteSpace(EggProducerCode))
                {
                    name = $"{name} - {EggProducerCode}";
                }

                return name;
            }

        }

    }
}
