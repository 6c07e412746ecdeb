/*
 * Maps the products of a pack spec with a query filter, fixed precision on two quantity columns,
 * and two filtered indexes in opposite column orders.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackSpecProductConfiguration : BaseEntityConfiguration<PackSpecProduct>
{
    public override void Configure(EntityTypeBuilder<PackSpecProduct> builder)
    {
        base.Configure(builder);

        // Queries return only rows that are live themselves and whose pack spec and product both
        // exist and are live. EF turns the navigations into joins, so a row disappears once either
        // parent is soft-deleted; IgnoreQueryFilters bypasses this.
        builder.HasQueryFilter(e => !e.IsDeleted
            && e.PackSpec != null && !e.PackSpec.IsDeleted
            && e.Product != null && !e.Product.IsDeleted);

        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.TotalQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // One index leads with the spec and the other with the product, so lookups from either
        // side can seek; soft-deleted rows are left out of both.
        builder.HasIndex(psp => new { psp.PackSpecId, psp.ProductId },
                "IX_PackSpecProducts_Active_PackSpec_Product")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(psp => new { psp.ProductId, psp.PackSpecId },
                "IX_PackSpecProducts_Active_Product_PackSpec")
            .HasFilter("IsDeleted = 0");
    }
}
