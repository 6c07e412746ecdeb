/*
 * Maps the link from SupplierProductType to ProductType. The Supplier side of this row is
 * configured in SupplierConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class SupplierProductTypeConfiguration : BaseEntityConfiguration<SupplierProductType>
{
    public override void Configure(EntityTypeBuilder<SupplierProductType> builder)
    {
        base.Configure(builder);

        // A product type still linked here cannot be deleted; the delete is refused, not cascaded.
        builder.HasOne(spt => spt.ProductType)
            .WithMany()
            .HasForeignKey(spt => spt.ProductTypeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
