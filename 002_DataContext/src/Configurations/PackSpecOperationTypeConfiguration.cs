/*
 * Maps the link between a pack spec and an operation type: PackSpecId is required, and the
 * OperationType property gets no column.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace Data.Context.Configurations;

internal class PackSpecOperationTypeConfiguration : BaseEntityConfiguration<PackSpecOperationType>
{
    public override void Configure(EntityTypeBuilder<PackSpecOperationType> builder)
    {
        base.Configure(builder);

        // NOT NULL, so every row belongs to a spec; the relationship itself is declared from the
        // PackSpec side.
        builder.Property(psot => psot.PackSpecId).IsRequired();
        builder.Ignore(psot => psot.OperationType); // value object read from OperationTypeCode, not a table
    }
}
