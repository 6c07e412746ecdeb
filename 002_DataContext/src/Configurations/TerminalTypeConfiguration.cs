/*
 * Maps TerminalType with a required Code and Name on top of the base entity mapping.
 */
using Data.Context.Abstractions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalTypeConfiguration : BaseEntityConfiguration<TerminalType>
{
    public override void Configure(EntityTypeBuilder<TerminalType> builder)
    {
        base.Configure(builder);

        builder.Property(tt => tt.Code)
            .IsRequired();

        builder.Property(tt => tt.Name)
            .IsRequired();

        // The filter limits uniqueness to rows with IsDeleted = 0, so a new type can reuse the
        // code of a soft-deleted one.
        builder.HasIndex(tt => tt.Code)
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
