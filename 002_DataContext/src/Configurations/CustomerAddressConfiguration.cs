/*
 * Maps CustomerAddress: its type code stored as required text, two indexes over live rows, and a
 * country link with no delete action.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class CustomerAddressConfiguration : BaseEntityConfiguration<CustomerAddress>
{
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<CustomerAddress> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.CustomerAddressTypeCode).HasConversion<string>(new EnumStringConverter<CustomerAddressTypeCode>()).IsRequired();

        // The index leads with CustomerId, so it serves lookups of a customer's addresses and,
        // with the type, of one kind of address. It is not unique.
        builder.HasIndex(ca => new { ca.CustomerId, ca.CustomerAddressTypeCode }, "IX_CustomerAddresses_Active_Customer_Type")
            .HasFilter(Active);
        builder.HasIndex(ca => ca.Gln, "IX_CustomerAddresses_Active_Gln")
            .HasFilter(Active + " AND Gln IS NOT NULL");

        builder.HasOne(ca => ca.Country).WithMany().HasForeignKey(ca => ca.CountryId).OnDelete(DeleteBehavior.NoAction);
    }
}
