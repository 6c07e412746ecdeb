/*
 * Maps Customer: a required name, three indexes over live rows, a country link, and the addresses
 * collection, which CustomerAddress.Customer points back along.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class CustomerConfiguration : BaseEntityConfiguration<Customer>
{
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Customer> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Name).IsRequired();

        builder.HasIndex(c => c.Gln, "IX_Customers_Active_Gln")
            .HasFilter(Active + " AND Gln IS NOT NULL");
        // Putting Id after Name gives rows with equal names a fixed order, so a query sorted by
        // Name then Id can read this index in sequence.
        builder.HasIndex(c => new { c.Name, c.Id }, "IX_Customers_Active_Name")
            .HasFilter(Active);
        builder.HasIndex(c => c.VatNumber, "IX_Customers_Active_VatNumber")
            .HasFilter(Active + " AND VatNumber IS NOT NULL");

        builder.HasOne(c => c.Country).WithMany().HasForeignKey(c => c.CountryId).OnDelete(DeleteBehavior.NoAction);

        // A customer still referenced by addresses cannot be hard-deleted; nothing cascades.
        builder.HasMany(c => c.CustomerAddresses)
            .WithOne(ca => ca.Customer)
            .HasForeignKey(ca => ca.CustomerId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
