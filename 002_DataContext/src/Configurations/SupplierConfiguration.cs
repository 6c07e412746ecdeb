/*
 * Maps Supplier: a required name, two indexes over live rows, a country link, and two child
 * collections, SupplierProductTypes and EggProducerSites, each keyed by SupplierId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class SupplierConfiguration : BaseEntityConfiguration<Supplier>
{
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Supplier> builder)
    {
        base.Configure(builder);

        builder.Property(s => s.Name).IsRequired();

        // Putting Id after Name gives equal names a fixed order, so a query sorted by Name then Id
        // can follow the index.
        builder.HasIndex(s => new { s.Name, s.Id }, "IX_Suppliers_Active_Name")
            .HasFilter(Active);
        // Suppliers without a VAT number are left out of this index.
        builder.HasIndex(s => s.VatNumber, "IX_Suppliers_Active_VatNumber")
            .HasFilter(Active + " AND VatNumber IS NOT NULL");

        builder.HasOne(s => s.Country).WithMany().HasForeignKey(s => s.CountryId).OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(s => s.SupplierProductTypes)
            .WithOne(spt => spt.Supplier)
            .HasForeignKey(spt => spt.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(s => s.EggProducerSites)
            .WithOne(eps => eps.Supplier)
            .HasForeignKey(eps => eps.SupplierId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
