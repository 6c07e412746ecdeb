/*
 * Maps Carrier with a required code, name and type, the type stored as text. It adds three indexes
 * over live rows and two separate links to Country.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class CarrierConfiguration : BaseEntityConfiguration<Carrier>
{
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Carrier> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Code).IsRequired();
        builder.Property(c => c.Name).IsRequired();
        // HasConversion<string> makes this a string column, so the type-and-code index below
        // compares the stored text.
        builder.Property(c => c.CarrierTypeCode).HasConversion<string>(new EnumStringConverter<CarrierTypeCode>()).IsRequired();

        // Rows with no GLN stay out of this index, so only carriers that have one are indexed.
        builder.HasIndex(c => c.Gln, "IX_Carriers_Active_Gln")
            .HasFilter(Active + " AND Gln IS NOT NULL");
        builder.HasIndex(c => new { c.CarrierTypeCode, c.Code }, "IX_Carriers_Active_Type_Code")
            .HasFilter(Active);
        builder.HasIndex(c => c.VatNumber, "IX_Carriers_Active_VatNumber")
            .HasFilter(Active + " AND VatNumber IS NOT NULL");

        builder.HasOne(c => c.Country).WithMany().HasForeignKey(c => c.CountryId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.AddressCountry).WithMany().HasForeignKey(c => c.AddressCountryId).OnDelete(DeleteBehavior.NoAction);
    }
}
