/*
 * Maps the DocumentLine entity to its table, applied after the shared base configuration. It
 * requires a parent document, stores three quantities as fixed-precision NUMERIC and stores the
 * line type enum as text. It links seven other rows without cascading deletes and adds six
 * filtered indexes that hold only rows whose IsDeleted column is 0. Filter strings are raw SQL
 * passed to the database, so the column names inside them must match the table's real columns.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

class DocumentLineConfiguration : BaseEntityConfiguration<DocumentLine>
{
    // Soft-delete filter string.
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<DocumentLine> builder)
    {
        // The base configuration runs first, so any setting below that touches the same property
        // or index replaces the base one.
        base.Configure(builder);
        builder.Property(e => e.DocumentId).IsRequired();

        // Precision 18 with scale 6 leaves 12 digits before the point and 6 after, e.g.
        // 123456789012.123456, and the same rule holds for the next two quantities.
        builder.Property(d => d.OrderedQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // line list-by-product
        builder.HasIndex(dl => new { dl.ProductId, dl.DocumentId }, "IX_DocumentLines_Active_Product_Document")
            .HasFilter($"{Active} AND ProductId IS NOT NULL")
            .IncludeProperties(dl => new { dl.MainUOMQuantity, dl.MainUOMId, dl.UOMId, dl.Quantity });

        // child of document
        builder.HasIndex(dl => new { dl.DocumentId, dl.ProductId }, "IX_DocumentLines_Active_Document_Product")
            .HasFilter(Active)
            .IncludeProperties(dl => new { dl.MainUOMQuantity, dl.MainUOMId, dl.UOMId, dl.Quantity });

        // origin-document / origin-line traceability graph
        builder.HasIndex(dl => new { dl.OriginDocumentId, dl.DocumentId }, "IX_DocumentLines_Active_OriginDocument_Document")
            .HasFilter("IsDeleted = 0 AND OriginDocumentId IS NOT NULL");
        // Both origin indexes lead with the origin key and put DocumentId second, and the IS NOT
        // NULL clause leaves lines with no origin out of the index altogether.
        builder.HasIndex(dl => new { dl.OriginDocumentLineId, dl.DocumentId }, "IX_DocumentLines_Active_OriginDocumentLine_Document")
            .HasFilter("IsDeleted = 0 AND OriginDocumentLineId IS NOT NULL");

        // tertiary targeted indexes
        builder.HasIndex(dl => new { dl.ProductPackagingId, dl.DocumentId }, "IX_DocumentLines_Active_ProductPackaging_Document")
            .HasFilter("IsDeleted = 0 AND ProductPackagingId IS NOT NULL");
        builder.HasIndex(dl => new { dl.BOMId, dl.DocumentId }, "IX_DocumentLines_Active_BOM_Document")
            .HasFilter("IsDeleted = 0 AND BOMId IS NOT NULL");

        // The enum is written as a string through EnumStringConverter, which is given
        // DocumentLineType.Item as its argument, and the column is required.
        builder.Property(c => c.DocumentLineType).HasConversion<string>(new EnumStringConverter<DocumentLineType>(DocumentLineType.Item)).IsRequired();

        // Each reference uses WithMany() with no collection on the other side and NoAction, so
        // deleting a referenced product, packaging, BOM, unit or document is not cascaded to its
        // lines.
        builder.HasOne(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.ProductPackaging).WithMany().HasForeignKey(c => c.ProductPackagingId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.BOM).WithMany().HasForeignKey(c => c.BOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.MainUOM).WithMany().HasForeignKey(c => c.MainUOMId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OriginDocument).WithMany().HasForeignKey(c => c.OriginDocumentId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.OriginDocumentLine).WithMany().HasForeignKey(c => c.OriginDocumentLineId).OnDelete(DeleteBehavior.NoAction);
    }
}
