/*
 * Holds outstanding order demand entries in a collection record. It can also rebuild the entries
 * from an Excel worksheet read through helpers on ApplicationDb. The Excel subtype maps each
 * worksheet row to an entry by column position and records, for each distinct key, the index of
 * its first entry.
 */
using Shared.Common.Database;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using System.Data;

namespace Shared.Common.ViewModels.OfflineShipmentModels
{
    #region Public Models
    /// <summary>
    /// Both constructors defer to the base collection. The second passes the paging and search
    /// values through unchanged.
    /// </summary>
    public record OutstandingOrderDemand : iCollection<OutstandingOrderDemandEntry>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutstandingOrderDemand"/> class.
        /// Used by serializers and auto-mapping mechanisms.
        /// </summary>
        public OutstandingOrderDemand() : base()
        {

        }

        public OutstandingOrderDemand(IEnumerable<OutstandingOrderDemandEntry> data, int? totalRecords,
            int? draw,
            string? searchValue, string? orderBy, bool? hideOrganizationColumn = true)
            : base(data, totalRecords,
            draw, searchValue, orderBy, hideOrganizationColumn)
        {

        }
    }

    public record OutstandingOrderDemandExcel : OutstandingOrderDemand
    {
        public OutstandingOrderDemandExcel(MemoryStream? stream, string worksheetName)
        {
            // With a null stream no parsing takes place.
            if (stream is not null)
            {
                var ds = ApplicationDb.GetDataSetFromStream(stream);

                var dt = ds.Tables[worksheetName];
                // Skips the first two rows, so data is read from the third row onward.
                var start = 2;

                var datatable = ApplicationDb.AsEnumerable(dt!.Rows).Skip(start);

                // Select is lazy, so the parsing runs once when EntryIndex is built and again at
                // AddRange. The two passes produce separate objects.
                var entries = datatable.Select(x =>
                {
                    var entry = new OutstandingOrderDemandEntry();
                    // Columns are read left to right: date, customer name, product code, an
                    // optional product name, unit name and quantity.
                    var i = 0;
                    entry.PromisedDeliveryDate = ApplicationDb.GetValue<DateTime>(x, i++);
                    entry.Customer = new Customer
                    {

                        Name = ApplicationDb.GetValue<string>(x, i++),
                    };

                    var code = ApplicationDb.GetValue<string>(x, i++);

                    entry.Product = new Product
                    {
                        Code = code
                    };

                    // The i++ argument runs before GetValue, so a failed read has already advanced
                    // i. The decrement rewinds it: if the read at index 3 throws, the unit is read
                    // from 3 and the quantity from 4.
                    try
                    {


                        entry.Product.Name = ApplicationDb.GetValue<string>(x, i++);
                    }
                    catch
                    {
                        i--;
                    }

                    var uomName = ApplicationDb.GetValue<string>(x, i++);
                    entry.Uom = new UOM
                    {
                        Name = uomName
                    };

                    entry.TotalQuantity = ApplicationDb.GetValue<decimal>(x, i++);
                    return entry;
                });

                // For rows with equal values the key is the same, so only the index of the first
                // such row is stored. The key joins date, customer, product code, product name and
                // unit with underscores.
                EntryIndex = entries.Select((o, i) => new { o, i })
                                .GroupBy(x => new
                                {
                                    x.o.PromisedDeliveryDate,
                                    CustomerName = x.o.Customer!.Name,
                                    ProductCode = x.o.Product!.Code!,
                                    ProductName = x.o.Product!.Name!,
                                    UomName = x.o.Uom!.Name
                                })
                            .ToDictionary(o =>
                                $"{o.Key.PromisedDeliveryDate}_{o.Key.CustomerName}_{o.Key.ProductCode}_{o.Key.ProductName}_{o.Key.UomName}",
                                o => o.FirstOrDefault()!.i
                            );
                // Entries is assumed to be initialised by the base constructor.
                Entries!.AddRange(entries!);
            }
        }
    }
    #endregion
}

namespace Shared.Common.ValueObjects
{
    #region Internal Models
    /// <summary>
    /// One demand line: the day, customer, product and unit, with the total quantity for that
    /// combination.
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

        public DateTime PromisedDeliveryDate { get; set; }
        /// <summary>
        /// The reference properties start as null!, so callers must set them before use despite the
        /// non-nullable annotation.
        /// </summary>
        public Customer Customer { get; set; } = null!;
        public Product Product { get; set; } = null!;
        public UOM Uom { get; set; } = null!;
        public decimal TotalQuantity { get; set; }
    }
    #endregion
}
