/*
 * Maps ProductSupplier with two indexes over live rows and its link to Supplier, which has no
 * delete action.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductSupplierConfiguration : BaseEntityConfiguration<ProductSupplier>
{
    public override void Configure(EntityTypeBuilder<ProductSupplier> builder)
    {
        base.Configure(builder);

        builder.HasIndex(ps => new { ps.ProductId, ps.SupplierId }, "IX_ProductSuppliers_Active_Product_Supplier")
            .HasFilter("IsDeleted = 0");
        // IncludeProperties stores ProductId in the index itself, so finding the product for a
        // supplier's reference need not read the table row.
        builder.HasIndex(ps => new { ps.SupplierId, ps.SupplierReference }, "IX_ProductSuppliers_Active_Supplier_Reference")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(ps => new { ps.ProductId });

        builder.HasOne(ps => ps.Supplier)
            .WithMany()
            .HasForeignKey(ps => ps.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
