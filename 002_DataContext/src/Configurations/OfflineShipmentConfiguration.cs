using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class OfflineShipmentConfiguration : BaseEntityConfiguration<OfflineShipment>
{
    public override void Configure(EntityTypeBuilder<OfflineShipment> builder)
    {
        base.Configure(builder);

        builder.HasIndex(e => e.Date);
        builder.HasIndex(e => e.Number);

        // One-to-many relationship with OfflineShipmentLines
        builder.HasMany(c => c.OfflineShipmentLines)
            .WithOne(c => c.OfflineShipment)
            .OnDelete(DeleteBehavior.NoAction)
            .HasForeignKey(c => c.OfflineShipmentId);

        // Configure foreign key relationships
        builder.HasOne(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Customer)
            .WithMany()
            .HasForeignKey(c => c.CustomerId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.DeliveryCustomerAddress)
            .WithMany()
            .HasForeignKey(c => c.DeliveryCustomerAddressId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Carrier)
            .WithMany()
            .HasForeignKey(c => c.CarrierId)
            .OnDelete(DeleteBehavior.NoAction);

        // Composite index for pagination + filtering: Date is the most common sort/filter field
        // Include Number, CustomerId, OriginLocationId as covering columns for better query performance
        builder.HasIndex(os => new { os.Date, os.Id }, "IX_OfflineShipments_Active_Date")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(os => new { os.Number, os.CustomerId, os.OriginLocationId });

        // Composite index for Number filtering + pagination
        builder.HasIndex(os => new { os.Number, os.Id }, "IX_OfflineShipments_Active_Number")
            .HasFilter("IsDeleted = 0");

        // Composite index for Customer filtering + pagination
        builder.HasIndex(os => new { os.CustomerId, os.Date }, "IX_OfflineShipments_Active_Customer_Date")
            .HasFilter("IsDeleted = 0 AND CustomerId IS NOT NULL");

        // Composite index for OriginLocation filtering + pagination
        builder.HasIndex(os => new { os.OriginLocationId, os.Date }, "IX_OfflineShipments_Active_OriginLocation_Date")
            .HasFilter("IsDeleted = 0 AND OriginLocationId IS NOT NULL");
    }
}
