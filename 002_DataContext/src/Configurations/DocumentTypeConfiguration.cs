/*
 * Configures DocumentType, requiring its code and operation type and owning its status mappings
 * without cascading deletes.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

class DocumentTypeConfiguration : BaseEntityConfiguration<DocumentType>
{
    public override void Configure(EntityTypeBuilder<DocumentType> builder)
    {
        base.Configure(builder);
        // OperationTypeCode is stored as text; this converter is built with no argument, unlike
        // the one for document lines.
        builder.Property(c => c.OperationTypeCode).HasConversion<string>(new EnumStringConverter<OperationTypeCode>()).IsRequired();
        builder.Property(c => c.Code).IsRequired();

        // The mappings point back through DocumentTypeId only, with no navigation to the type, and
        // deleting a type does not cascade to them.
        builder.HasMany(c => c.DocumentTypeDocumentStatusMappings).WithOne().HasForeignKey(c => c.DocumentTypeId).OnDelete(DeleteBehavior.NoAction);
    }
}
