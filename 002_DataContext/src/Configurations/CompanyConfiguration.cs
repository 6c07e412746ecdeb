/*
 * Maps Company to a table named Company, with a GLN index over live rows that have one.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class CompanyConfiguration : BaseEntityConfiguration<Company>
{
    public override void Configure(EntityTypeBuilder<Company> builder)
    {
        base.Configure(builder);
        // This runs after base.Configure, so the base index names are built from whatever table
        // name was in effect before this call.
        builder.ToTable(nameof(Company));

        builder.HasIndex(c => c.Gln, "IX_Company_Active_Gln")
            .HasFilter("IsDeleted = 0 AND Gln IS NOT NULL");

        builder.HasOne(c => c.Country).WithMany().HasForeignKey(c => c.CountryId).OnDelete(DeleteBehavior.NoAction);
    }
}
